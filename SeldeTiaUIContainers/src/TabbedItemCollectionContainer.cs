/*
 * Hosts journal item collections and plugin views as tabs of an UltraTabControl, with each tab's
 * Tag holding the ItemInfo for that tab. The constructor creates neither the tab control nor the
 * controller, so callers assign TabControl, and Controller for the dialog helpers, before use. A
 * tab is first created with the index-based AddItemCollection and then filled by key, either with
 * a MultipleItemCollectionContainer or with a plugin. SetActiveItem and GetActiveItemInfo write
 * and read the selected tab's Tag. The protected helpers show modal dialogs and turn the user's
 * choices into ItemInfo or ItemInfoFilter values, giving null or a default value on cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using SeldeTia.BLL;
using SeldeTia.SharedTypes;
using SeldeTia.Dialogs;
using System.ComponentModel;
using SeldeTia.PluginManager;

namespace SeldeTia.UIContainers
{
    /// <summary>
    /// A simple container that holds item collections and plugins in tabs.
    /// </summary>
    public class TabbedItemCollectionContainer : UserControl, IMICUIContainer, ISICUIContainer, IUIContainer
    {
        /// <summary>
        /// Must be assigned before BeginUpdate, EndUpdate, both AddItemCollection overloads,
        /// AddPlugin or GetPlugin, because they use it without a null check.
        /// </summary>
        private UltraTabControl _TabControl;
        /// <summary>
        /// Gets the tab container for this MIC.
        /// </summary>
        /// <value>The tab container.</value>
        public UltraTabControl TabControl
        {
            get { return _TabControl; }
            set { _TabControl = value; }
        }

        

        private UltraTab _RightClickedTab;
        /// <summary>
        /// Gets the tab the user right clicked on. Only valid when tab opens the context menu.
        /// </summary>
        /// <value>The right clicked tab.</value>
        public UltraTab RightClickedTab
        {
            get { return _RightClickedTab; }
            set { _RightClickedTab = value; }
        }


        /// <summary>
        /// Used only by the dialog helpers, which read the journal content, the active journal and
        /// the active user from it.
        /// </summary>
        private IController _Controller;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedItemCollectionContainer"/> class.
        /// </summary>
        public TabbedItemCollectionContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "TabbedItemCollectionContainer";
        }

        /// <summary>
        /// Gets the controller.
        /// </summary>
        /// <value>The controller.</value>
        public IController Controller
        {
            get { return _Controller; }
            set { _Controller = value; }
        }
        /// <summary>
        /// Prepares the container for adding multiple items.
        /// </summary>
        public void BeginUpdate()
        {
            // Call EndUpdate afterwards to end the batch of tab changes on the tab control.
            TabControl.BeginUpdate();
        }
        /// <summary>
        /// Updates the container to prepare for normal use.
        /// </summary>
        public void EndUpdate()
        {
            TabControl.EndUpdate();           
        }
        /// <summary>
        /// Gets the UI control.
        /// </summary>
        /// <value>The control.</value>
        public System.Windows.Forms.Control Control
        {
            get { return TabControl; }
        }
        /// <summary>
        /// Adds a collection of items to the container.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="key">The key.</param>
        /// <param name="label">The label.</param>
        /// <param name="jitem">The journal item.</param>
        public void AddItemCollection(int index, string key, string label, JournalItem jitem)
        {
            UltraTab newTab = null;
            // An index at or past the end appends the tab. With 3 tabs, an index of 3 or 10 adds
            // at the end, while an index of 1 inserts before the current second tab.
            if (index >= TabControl.Tabs.Count)
            {
              newTab = TabControl.Tabs.Add(key, label);
            }
            else
            {
                newTab = TabControl.Tabs.Insert(index, key, label);
            }
            // GetActiveItemInfo and GetItemInfo later read this Tag back with an ItemInfo cast, so
            // anything that is not an ItemInfo reads back as null.
            newTab.Tag = jitem.GetItemInfoCopy();
            // The new tab always becomes the selected one, so GetActiveItemInfo returns its info
            // right after the add.
            newTab.Selected = true;
            TabControl.SelectedTab = newTab;
        }
        /// <summary>
        /// Removes the item collection from the container.
        /// </summary>
        /// <param name="key">The key.</param>
        public void RemoveItemCollection(string key)
        {
            if (TabControl == null || TabControl.Tabs == null)
                return;
            // An unknown key is ignored silently instead of throwing.
            if (!TabControl.Tabs.Exists(key))
                return;
            UltraTab tab = TabControl.Tabs[key];
            if (tab != null)
            {
                // The Tag is cleared first so the tab no longer refers to the ItemInfo, then the
                // tab is closed and removed from the collection.
                tab.Tag = null;
                tab.Close();
                TabControl.Tabs.Remove(tab);
            }
        }
        
        /// <summary>
        /// Sets the active item.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="iinfo">The iinfo.</param>
        public void SetActiveItem(string key, ItemInfo iinfo)
        {
            if (TabControl == null || TabControl.Tabs == null)
                return;
            if (!TabControl.Tabs.Exists(key))
                return;
            UltraTab tab = TabControl.Tabs[key];

            // Replaces the tab's stored info with the given instance as passed, then selects the
            // tab. An unknown key leaves the selection unchanged.
            tab.Tag = iinfo;
            tab.Selected = true;
            TabControl.SelectedTab = tab;
        }
        /// <summary>
        /// Gets the active item info.
        /// </summary>
        /// <returns></returns>
        public ItemInfo GetActiveItemInfo()
        {
            if (TabControl == null || TabControl.SelectedTab == null)
                return null;
            
            // Returns null when no tab is selected or the selected tab's Tag is not an ItemInfo.
            return TabControl.SelectedTab.Tag as ItemInfo;
        }

        /// <summary>
        /// Adds the item collection.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="mic">The mic.</param>
        public void AddItemCollection(string key, MultipleItemCollectionContainer mic)
        {
            // The tab must already exist, created by the index-based AddItemCollection; otherwise
            // nothing is added.
            if (!TabControl.Tabs.Exists(key))
                return;

            // Docking to fill makes the collection's control take up the whole tab page.
            mic.UIContainer.Control.Dock = DockStyle.Fill;

            TabControl.Tabs[key].TabPage.Controls.Add(mic.UIContainer.Control);
        }
        /// <summary>
        /// Adds the plugin.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="plugin">The plugin.</param>
        public void AddPlugin(string key, IPluginItem plugin)
        {
            if (!TabControl.Tabs.Exists(key))
                return;

            // Only plugins that are UserControls can be shown; any other plugin is ignored without
            // error.
            UserControl uc = plugin as UserControl;
            if (uc != null)
            {
                TabControl.Tabs[key].TabPage.Controls.Add(uc);
                // The flag is cleared only after the plugin's control has been placed on the page.
                plugin.NeedToSaveItemToJournal = false;
            }
        }
        /// <summary>
        /// Removes the plugin.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="plugin">The plugin.</param>
        public void RemovePlugin(string key, IPluginItem plugin)
        {
            if (TabControl == null || TabControl.Tabs == null)
                return;
            if (!TabControl.Tabs.Exists(key))
                return;
            // Only the plugin's control is taken off the page; the tab itself and its Tag stay in
            // place.
            UserControl uc = plugin as UserControl;
            if (uc != null)
            {
                UltraTab tab = TabControl.Tabs[key];
                UltraTabPageControl page = tab.TabPage;
                if (page != null)
                {
                    page.Controls.Remove(uc);
                }
            }
        }

        /// <summary>
        /// Gets the plugin.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public IPluginItem GetPlugin(string key)
        {
            if (!TabControl.Tabs.Exists(key))
                return null;
            if (TabControl.Tabs[key] == null)
                return null;
            if (TabControl.Tabs[key].TabPage.Controls.Count == 0)
                return null;

            // Only the first control on the page is checked. If that control is a collection
            // container rather than a plugin, the cast yields null.
            return TabControl.Tabs[key].TabPage.Controls[0] as IPluginItem;
        }


        /// <summary>
        /// Gets the item info.
        /// </summary>
        /// <param name="tab">The tab.</param>
        /// <returns></returns>
        protected ItemInfo GetItemInfo(UltraTab tab)
        {
            if (tab == null)
                return null;

            return tab.Tag as ItemInfo;
        }
        /// <summary>
        /// Gets the new date from user.
        /// </summary>
        /// <returns></returns>
        protected DateTime GetNewDateFromUser()
        {
            // On cancel this returns default(DateTime), which equals DateTime.MinValue, so callers
            // must compare against that value to detect a cancel.
            using (dlgSelectDay dlg = new dlgSelectDay(Controller.GetJournalContent()))
            if (dlg.ShowDialog() == DialogResult.OK)
                return dlg.SelectedDate;
            else
                return new DateTime();
        }

        /// <summary>
        /// Gets the new item info from user.
        /// </summary>
        /// <param name="itemBase">The item base.</param>
        /// <returns></returns>
        protected ItemInfo GetNewItemInfoFromUser(ItemInfoBase itemBase)
        {
            using (dlgNewItem dlg = new dlgNewItem(Controller.ActiveJournal, Controller.ActiveUser, itemBase))
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Taking the time once makes the created and modified timestamps of the new item
                // identical.
                DateTime dt = DateTime.Now;
                // The date part of dlg.Date is combined with the time of day of dlg.Time. For
                // example, a Date carrying 09:00 and a Time of 14:30 give that day at 14:30. The
                // item type is mapped from its display name, and every new item gets a fresh Guid.
                return new ItemInfo(dlg.Date.Date + dlg.Time.TimeOfDay, dlg.Topic, dlg.InfoType,
                    PluginManager.PluginManager.ItemTypeFromPrettyName(dlg.ItemType), dt, dt, Guid.NewGuid());
            }
            else
                return null;
        }

        /// <summary>
        /// Gets the change template from user.
        /// </summary>
        /// <param name="existingItemInfo">The existing item info.</param>
        /// <returns></returns>
        protected ItemInfoFilter GetChangeTemplateFromUser(ItemInfo existingItemInfo)
        {
            using (dlgModifyItem dlg = new dlgModifyItem())
            {
                // The topic and info-type lists of the editable selector come from the active journal,
                // with each entry stored as its string form.
                foreach (object topic in Controller.ActiveJournal.Topics)
                    dlg.itemSelectorModified.ComboEditorTopic.Items.Add(topic.ToString());
            
                foreach (object infoType in Controller.ActiveJournal.InfoTypes)
                    dlg.itemSelectorModified.ComboEditorInfoType.Items.Add(infoType.ToString());

                // The existing-item selector only shows the current values: every editor is read-only
                // and the Now button is disabled.
                dlg.itemSelectorExisting.CalendarComboDate.Value = existingItemInfo.Date.Date;
                dlg.itemSelectorExisting.CalendarComboDate.ReadOnly = true;
                dlg.itemSelectorExisting.ButtonNow.Enabled = false;
                // The time editor is given a full DateTime, the item's date plus its stored Time,
                // rather than the TimeSpan alone.
                dlg.itemSelectorExisting.MaskedEditTime.Value = existingItemInfo.Date.Date + existingItemInfo.Time;
                dlg.itemSelectorExisting.MaskedEditTime.ReadOnly = true;
                dlg.itemSelectorExisting.ComboEditorTopic.Value = existingItemInfo.Topic;
                dlg.itemSelectorExisting.ComboEditorTopic.ReadOnly = true;
                dlg.itemSelectorExisting.ComboEditorInfoType.Value = existingItemInfo.InfoType;
                dlg.itemSelectorExisting.ComboEditorInfoType.ReadOnly = true;
                ItemTypeInfo iti = PluginManager.PluginManager.ItemTypeInfoFromItemType(existingItemInfo.ItemType);
                // The item type combo contains only the existing type, so the item type cannot be
                // changed.
                dlg.itemTypeSelector1.ComboEditorItemType.Items.Add(iti);
                dlg.itemTypeSelector1.ComboEditorItemType.Value = iti;
                dlg.itemTypeSelector1.ComboEditorItemType.ReadOnly = true;


                // The editable selector starts with the current values, so pressing OK without edits
                // reproduces the same date, time, topic and info type.
                dlg.itemSelectorModified.CalendarComboDate.Value = existingItemInfo.Date.Date;
                dlg.itemSelectorModified.MaskedEditTime.Value = existingItemInfo.Date.Date + existingItemInfo.Time;
                dlg.itemSelectorModified.ComboEditorTopic.Value = existingItemInfo.Topic;
                dlg.itemSelectorModified.ComboEditorInfoType.Value = existingItemInfo.InfoType;
            
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // Any time part of the chosen date is dropped here, and the chosen time is added
                    // back when the ItemInfo is built.
                    DateTime dt = dlg.itemSelectorModified.Date.Date;
                    TimeSpan ts = dlg.itemSelectorModified.Time;
                    String topic = dlg.itemSelectorModified.Topic;
                    String infotype = dlg.itemSelectorModified.InfoType;
                    // The item keeps its creation date, DocID and ItemType. Only the modification date
                    // is set to the current time.
                    DateTime dc = existingItemInfo.DateCreated;
                    DateTime dm = DateTime.Now;
                    Guid guid = existingItemInfo.DocID;
                    ItemInfo ii = new ItemInfo(dt + ts, topic, infotype, existingItemInfo.ItemType, dc, dm, guid);
                    // The new values are returned wrapped in a filter; null means the user cancelled.
                    return new ItemInfoFilter(ii);
                }
                else
                    return null;           
            }
        }

    }
}
