using System;
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers
{
    /// <summary>
    /// An context that contains a single ItemInfo's MultiPluginContainer
    /// or a PluginContainer if this is a leaf
    /// </summary>
    public abstract class SingleItemCollectionContainer : ItemCollectionContainer, IComparable
    {
        /// <summary>
        /// The ItemInfo for the SingleItemCollectionContainer
        /// </summary>
        private ItemInfo _ItemInfo = null;

        /// <summary>
        /// The MultipleItemCollectionContainer that this contains
        /// </summary>
        private MultipleItemCollectionContainer _MICContainer = null;

        /// <summary>
        /// The UIContainer, it's type is based on 
        /// a configuration for the type
        /// or it could be a PluginContainer
        /// </summary>
        private IUIContainer _UIContainer = null;

        public SingleItemCollectionContainer(ItemInfo iinfo, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension thisLevel, IUIContainer uiContainer) : base(MetaItemInfo, thisLevel)
        {
            this._ItemInfo = new ItemInfo(iinfo);
            _UIContainer = uiContainer;
        }

        /// <summary>
        /// The ItemInfo for the SingleItemCollectionContainer
        /// </summary>
        public ItemInfo ItemInfo
        {
            get
            {
                return _ItemInfo;
            }

            set
            {
                this._ItemInfo = value;
            }
        }

        /// <summary>
        /// The key for the ItemInfo
        /// </summary>
        public string Key
        {
            get
            {
                return this.ItemInfo[Dimension];
            }
        }

        /// <summary>
        /// Returns the total number of JournalItems in the container
        /// </summary>
        public int ItemCount
        {
            get
            {
                return GetJournalItems().Length;
            }
        }

        /// <summary>
        /// Returns true if this is a leaf, and contains a PluginContainer
        /// </summary>
        public bool IsLeaf
        {
            get
            {
                return _MICContainer == null && PluginContainer != null;
            }
        }

        /// <summary>
        /// The MultipleItemCollectionContainer that this contains
        /// </summary>
        public MultipleItemCollectionContainer MICContainer
        {
            get
            {
                return _MICContainer;
            }

            set
            {
                _MICContainer = value;
            }
        }

        /// <summary>
        /// If the UIContainer is a PluginContainer then
        /// it will cast as a PluginContainer, otherwise it will return null
        /// </summary>
        public PluginContainer PluginContainer
        {
            get
            {
                return _UIContainer as PluginContainer;
            }

            set
            {
                _UIContainer = value;
            }
        }

        /// <summary>
        /// If the UIContainer is NOT a PluginContainer, then it will cast it
        /// and return it, otherwise it will return null
        /// </summary>
        public ISICUIContainer UIContainer
        {
            get
            {
                return _UIContainer as ISICUIContainer;
            }
        }

        /// <summary>
        /// Returns the ActiveItem for the container
        /// </summary>
        public JournalItem ActiveItem
        {
            get
            {
                if (IsLeaf)
                {
                    return this.PluginContainer.GetActiveItem();
                }
                else
                {
                    if (MICContainer == null)
                    {
                        return null;
                    }
                    else
                    {
                        return MICContainer.ActiveItem;
                    }
                }
            }
        }

        public override bool NavigateTo(ItemInfoBase iinfo)
        {
            if (IsLeaf)
            {
                PluginContainer.DisplayPlugin();
                return true;
            }
            else
            {
                return MICContainer != null && MICContainer.NavigateTo(iinfo);
            }
        }

        public override IPluginItem SetActiveItem(ItemInfo iinfo)
        {
            IPluginItem plugin = null;

            if (IsLeaf)
            {
                plugin = PluginContainer.DisplayPlugin();
            }
            else
            {
                plugin = MICContainer.SetActiveItem(iinfo);
            }
            return plugin;
        }

        public override JournalItem GetJournalItem(ItemInfo iinfo)
        {
            if (IsLeaf)
            {
                return PluginContainer.GetJournalItem();
            }
            else
            {
                return MICContainer.GetJournalItem(iinfo);
            }
        }

        public override JournalItem[] GetJournalItems(ItemInfoBase iinfo)
        {
            JournalItem[] jis = null;
            
            if (IsLeaf)
            {
                jis = new JournalItem[1];
                jis[0] = PluginContainer.GetJournalItem();
                if( jis[0] == null)
                {
                    return new JournalItem[0];
                }
                return jis;
            }
            else
            {
                if (MICContainer == null)
                {
                    return new JournalItem[0];
                }
                else
                {
                    int level = MetaItemInfo.GetLevel(Dimension);
                    MetaItemInfo.ItemDimension nextDimension = MetaItemInfo.GetDimension(level + 1);
                    
                    string s = iinfo[nextDimension];

                    if (s == "")
                    {
                        return MICContainer.GetJournalItems();
                    }
                    else
                    {
                        return MICContainer.GetJournalItems(iinfo);
                    }
                }
            }
        }

        public override JournalItem[] GetJournalItems()
        {
            if (IsLeaf)
            {
                if (this.PluginContainer == null)
                {
                    return new JournalItem[0];
                }
                JournalItem[] jis = new JournalItem[1];
                jis[0] = PluginContainer.GetJournalItem();
                if (jis[0] == null)
                {
                    return new JournalItem[0];
                }
                return jis;
            }
            else
            {
                if (MICContainer == null)
                {
                    return new JournalItem[0];
                }
                else
                {
                    return MICContainer.GetJournalItems();
                }
            }
        }

        public override IPluginItem[] GetPluginItems()
        {
            if (IsLeaf)
            {
                IPluginItem[] ip = new IPluginItem[1];
                ip[0] = PluginContainer.GetPlugin();
                return ip;
            }
            else
            {
                if (MICContainer == null)
                {
                    return new IPluginItem[0];
                }
                else
                {
                    return MICContainer.GetPluginItems();
                }
            }
        }

        public override IPluginItem[] GetPluginItems(ItemInfoBase iinfo)
        {
            if (IsLeaf)
            {
                IPluginItem[] ip = new IPluginItem[1];
                ip[0] = PluginContainer.GetPlugin();
                return ip;
            }
            if (MICContainer == null)
            {
                return new IPluginItem[0];
            }
            else
            {
                return MICContainer.GetPluginItems(iinfo);
            }
        }

        public override IPluginItem GetPluginItem(ItemInfo iinfo)
        {
            if (IsLeaf)
            {
                return PluginContainer.GetPlugin();
            }
            else
            {
                if (MICContainer == null)
                {
                    return null;
                }
                else
                {
                    return MICContainer.GetPluginItem(iinfo);
                }
            }
        }

        /// <summary>
        /// This is called by the MultipleItemCollectionContainer that 
        /// contains this, it adds a MultipleItemCollectionContainer to this one
        /// </summary>
        /// <param name="key">The key for the MultipleItemCollectionContainer</param>
        /// <param name="mic">The MultiPluginContainer to display</param>
        public virtual void AddItemCollection(string key, MultipleItemCollectionContainer mic)
        {
            MICContainer = mic;
            UIContainer.AddItemCollection(key, mic);
        }

        /// <summary>
        /// This is called by the factory to create a new PluginContainer
        /// </summary>
        /// <param name="container">The PluginContainer to add</param>
        public virtual void AddPluginContainer(PluginContainer container)
        {
            PluginContainer = container;
        }

        public override bool CloseItem(ItemInfo iinfo)
        {
            bool b = false;
            if (IsLeaf)
            {
                this.PluginContainer.CloseItem();
                b = true;
                this.PluginContainer = null;
            }
            else
            {
                b = MICContainer.CloseItem(iinfo);
                if (MICContainer.ItemCollections.Length == 0)
                {
                    MICContainer = null;
                }
            }
            return b;
        }

        internal bool IsPluginDisplayed(ItemInfo iinfo)
        {
            if (IsLeaf)
            {
                return this.PluginContainer.IsPluginDisplayed();
            }
            else
            {
                if (MICContainer == null)
                {
                    return false;
                }
                else
                {
                    return MICContainer.IsPluginDisplayed(iinfo);
                }
            }
        }

        public abstract int CompareTo(object obj);
    }
}
