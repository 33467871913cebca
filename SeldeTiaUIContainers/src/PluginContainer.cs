using SeldeTia.SharedTypes;
using SeldeTia.PluginManager;

namespace SeldeTia.UIContainers
{
    /// <summary>
    /// The PluginContainer contains the PluginItem and 
    /// can contain or create a PluginAppearance to display it
    /// </summary>
    public class PluginContainer : IUIContainer
    {
        /// <summary>
        /// The PluginItemInfo
        /// </summary>
        private PluginItemInfo _PluginItemInfo = null;

        /// <summary>
        /// The parent context
        /// </summary>
        private SingleItemCollectionContainer _SICContainer = null;

        /// <summary>
        /// The UI parent context
        /// </summary>
        private ISICUIContainer _UIContainer = null;

        /// <summary>
        /// The constructor, this is used to create
        /// a new PluginContainer
        /// </summary>
        /// <param name="sicContainer">The parent context</param>
        /// <param name="uiContainer">The UI parent context</param>
        public PluginContainer(SingleItemCollectionContainer sicContainer, ISICUIContainer uiContainer)
        {
            _SICContainer = sicContainer;
            _UIContainer = uiContainer;
        }

        /// <summary>
        /// The SingleItemCollectionContainer context
        /// </summary>
        public SingleItemCollectionContainer SICContainer
        {
            get
            {
                return _SICContainer;
            }
        }

        /// <summary>
        /// The UI parent context
        /// </summary>
        public ISICUIContainer UIContainer
        {
            get
            {
                return _UIContainer;
            }
        }

        /// <summary>
        /// This closes the Plugin and releases it, and removes
        /// the PluginAppearance from the UIContainer if 
        /// it is currently displayed
        /// </summary>
        public void CloseItem()
        {
            IPluginItem pi = GetPlugin();
            PluginManager.PluginManager.ReleaseReusablePlugin(pi);
            if (this.IsPluginDisplayed())
            {
                UIContainer.RemovePlugin(SICContainer.Key, pi);
            }
        }

        /// <summary>
        /// This adds to the PluginContainer, and stores the
        /// PluginItemInfo
        /// </summary>
        /// <param name="jitem">The item to add</param>
        /// <param name="loadType">Wether the data is only stored, loaded or displayed</param>
        /// <param name="isItemModified">Wether or not the data has been modified since opening</param>
        public void AddItem(JournalItem jitem, ItemLoadType loadType, bool isItemModified)
        {
            IPluginItem pi = null;
            switch (loadType)
            {
                case ItemLoadType.NoLoad:
                    {
                        SetPluginInfo(jitem);
                        break;
                    }
                case ItemLoadType.Load:
                    {
                        pi = LoadPlugin(jitem);
                        pi.NeedToSaveItemToJournal = isItemModified;
                        pi.NeedToSyncPluginWithItem = false;
                        SetPluginInfo(jitem, pi);
                        break;
                    }
                case ItemLoadType.LoadAndDisplay:
                    {
                        pi = LoadPlugin(jitem);
                        pi.NeedToSaveItemToJournal = isItemModified;
                        pi.NeedToSyncPluginWithItem = false;
                        SetPluginInfo(jitem, pi);
                        DisplayPlugin();
                        break;
                    }
            }
        }

        /// <summary>
        /// This returns the JournalItem, if the IPluginItem is
        /// displayed, then it stores it to the JournalItem too
        /// </summary>
        /// <returns>The JournalItem</returns>
        public JournalItem GetJournalItem()
        {
            JournalItem jitem = _PluginItemInfo.JournalItem;
            if (jitem == null)
            {
                return null;
            }
            IPluginItem ipi = GetDisplayedPlugin();
            if (ipi != null)
            {
                if (ipi.NeedToSyncPluginWithItem)
                {
                    ipi.StoreToItem(jitem);
                    ipi.NeedToSyncPluginWithItem = false;
                }
            }
            return jitem;
        }

        public JournalItem GetActiveItem()
        {
            if (IsPluginDisplayed())
            {
                return GetJournalItem();
            }
            else
            {
                return null;
            }
        }

        private IPluginItem LoadPlugin(JournalItem jitem)
        {
            if (jitem == null)
            {
                return null;
            }
 
            IPluginItem p = PluginManager.PluginManager.GetReusablePlugin(jitem.GetItemInfoCopy());
            SetPluginInfo(jitem, p);
            if (p != null)
            {
                p.LoadFromItem(jitem);
            }
            return p;
        }

        public IPluginItem DisplayPlugin()
        {
            IPluginItem p = null;
            if (this.IsPluginDisplayed())
            {
                p = GetDisplayedPlugin();
                p.SetFocus();
            }
            else if (this.IsPluginLoaded())
            {
                p = GetLoadedPlugin();
                bool sync = p.NeedToSyncPluginWithItem;
                UIContainer.AddPlugin(SICContainer.Key, p);
                p.NeedToSyncPluginWithItem = sync;
                p.SetFocus();
            }
            else
            {
                JournalItem jitem = this.GetPluginItemInfo().JournalItem;
                ItemInfo iinfo = null;
                if (jitem != null)
                {
                    iinfo = jitem.GetItemInfoCopy();
                }
                if (iinfo != null)
                {
                    p = PluginManager.PluginManager.GetReusablePlugin(iinfo);
                    bool sync = p.NeedToSyncPluginWithItem;
                    UIContainer.AddPlugin(SICContainer.Key, p);
                    p.NeedToSyncPluginWithItem = sync;
                    p.SetFocus();
                    p.LoadFromItem(jitem);
                }
            }
            return p;
        }

        /// <summary>
        /// This stores the item information
        /// </summary>
        /// <param name="jitem">The JournalItem</param>
        private void SetPluginInfo(JournalItem jitem)
        {
            if (jitem == null)
            {
                throw new System.ArgumentNullException("jitem", "Journal item was null");
            }
            _PluginItemInfo = new PluginItemInfo(jitem);
        }

        /// <summary>
        /// This stores the item information
        /// </summary>
        /// <param name="jitem">The JournalItem</param>
        /// <param name="plugin">The IPluginItem</param>
        private void SetPluginInfo(JournalItem jitem, IPluginItem plugin)
        {
            _PluginItemInfo = new PluginItemInfo(jitem, plugin);
        }

        /// <summary>
        /// This returns the IPluginItem, and if the IPluginItem is not
        /// loaded, it will load it
        /// </summary>
        /// <returns>The IPluginItem</returns>
        public IPluginItem GetPlugin()
        {
            IPluginItem p = GetDisplayedPlugin();
            if (p == null)
            {
                p = GetLoadedPlugin();
            }
            if (p == null)
            {
                p = LoadPlugin(_PluginItemInfo.JournalItem);
            }
            return p;
        }

        public bool IsPluginDisplayed()
        {
            return GetDisplayedPlugin() != null;
        }

        private bool IsPluginLoaded()
        {
            return GetLoadedPlugin() != null;
        }

        private IPluginItem GetDisplayedPlugin()
        {
            return UIContainer.GetPlugin(SICContainer.Key);
        }

        private IPluginItem GetLoadedPlugin()
        {
            PluginItemInfo poi = GetPluginItemInfo();
            if (poi != null)
            {
                return poi.PluginItem;
            }
            return null;
        }

        private PluginItemInfo GetPluginItemInfo()
        {
            return _PluginItemInfo;
        }

        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }
    }
}
