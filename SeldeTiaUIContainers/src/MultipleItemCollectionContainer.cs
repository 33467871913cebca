/*
 * Keeps one level of a tree of journal items, where each child container holds the items that
 * share one value of this level's dimension. Each child holds either a nested container for the
 * next dimension or, at the last dimension, a single plugin container. Items enter through
 * AddItem, which creates missing children and nested levels as it descends. Queries and commands
 * find the child whose key matches the item info at this dimension and pass the call down, or
 * reach every child when that dimension is a wildcard. Subclasses choose the sort key, and the UI
 * container follows children as they are added and closed.
 */
using System;
using System.Collections;
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers
{
    /// <summary>
    /// An context that contains many SingleItemCollectionContainers
    /// </summary>
    public abstract class MultipleItemCollectionContainer : ItemCollectionContainer
    {
        /// <summary>
        /// The controller
        /// </summary>
        private IController _Controller = null;

        /// <summary>
        /// The UIContainer, this type is determined
        /// based on the configuration for the type
        /// </summary>
        private IMICUIContainer _UIContainer = null;

        /// <summary>
        /// A collection of SingleItemCollectionContainers
        /// </summary>
        protected SortedList _ItemCollections = new SortedList();

        /// <summary>
        /// The constructor, THIS IS WHAT YOU SHOULD USE TO CREATE A new MultiItemCollectionContainer
        /// </summary>
        /// <param name="controller">The controller, this stores the position information</param>
        /// <param name="MetaItemInfo">This is the configuration</param>
        /// <param name="thisLevel">This is the level this container is on</param>
        public MultipleItemCollectionContainer(IController controller, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension thisLevel) : base(MetaItemInfo, thisLevel)
        {
            // AddItem passes this controller on to the nested containers it creates for deeper
            // levels.
            _Controller = controller;
        }

        /// <summary>
        /// The controller, this stores the position information
        /// </summary>
        public IController Controller
        {
            get
            {
                return _Controller;
            }

            set
            {
                _Controller = value;
            }
        }

        /// <summary>
        /// The item collections stored at this level
        /// </summary>
        public SingleItemCollectionContainer[] ItemCollections
        {
            get
            {
                // Each read builds a new array in the SortedList's key order, so callers can loop
                // over it while children are removed, and an empty level gives a zero-length
                // array.
                SingleItemCollectionContainer[] icc = new SingleItemCollectionContainer[_ItemCollections.Count];
                _ItemCollections.Values.CopyTo(icc, 0);
                return icc;
            }
        }

        /// <summary>
        /// The UIContainer, this type is determined
        /// based on the configuration for the type
        /// </summary>
        public IMICUIContainer UIContainer
        {
            get
            {
                return _UIContainer;
            }

            set
            {
                _UIContainer = value;
            }
        }
        
        /// <summary>
        /// The active SingleItemCollectionContainer's active JournalItem
        /// </summary>
        public JournalItem ActiveItem
        {
            get
            {
                // The UI container decides which child is active. Its item info is matched on this
                // level's dimension to find that child, and the child's own ActiveItem goes
                // further down.
                ItemInfo iinfo = this.GetActiveItemInfo();

                if (iinfo == null)
                {
                    return null;
                }
                else
                {
                    SingleItemCollectionContainer sicc = this.FindItemCollection(iinfo);
                    if (sicc != null)
                    {
                        return sicc.ActiveItem;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public override bool NavigateTo(ItemInfoBase iinfo)
        {
            SingleItemCollectionContainer sicc;
            // A wildcard at this dimension names no child, so the child the UI shows as active is
            // used. With no children or no active item info the call returns false.
            if (iinfo.IsWildCard(Dimension))
            {
                if (this.ItemCollections == null)
                {
                    return false;
                }
                if (this.ItemCollections.Length == 0)
                {
                    return false;
                }
                
                sicc = this.FindItemCollection(GetActiveItemInfo());
                if (sicc == null)
                {
                    return false;
                }
            }
            else
            {
                sicc = this.FindItemCollection(iinfo);
                if (sicc == null)
                {
                    return false;
                }
            }
            // The UI changes only when navigation succeeds, and it then selects this child's key
            // along with a copy of the item info of the item now active below it.
            bool b = sicc.NavigateTo(iinfo);
            if (b)
            {
                UIContainer.SetActiveItem(sicc.Key, sicc.ActiveItem.GetItemInfoCopy());
            }
            return b;
        }

        public override IPluginItem SetActiveItem(ItemInfo iinfo)
        {
            // The UI is told to select this child and item only when the child returns a plugin
            // that is not null.
            SingleItemCollectionContainer sicc = this.FindItemCollection(iinfo);
            if (sicc == null)
            {
                return null;
            }
            else
            {
                IPluginItem plugin = sicc.SetActiveItem(iinfo);
                if (plugin != null)
                {
                    UIContainer.SetActiveItem(sicc.Key, iinfo);
                }
                return plugin;
            }
        }

        public override bool CloseItem(ItemInfo iinfo)
        {
            SingleItemCollectionContainer sicc = this.FindItemCollection(iinfo);
            if (sicc == null)
            {
                return false;
            }
            else
            {
                // ItemCount gathers journal items from every level below and is read after the
                // close. A child left with none is removed from both the sorted list and the UI.
                bool b = sicc.CloseItem(iinfo);
                if (sicc.ItemCount == 0)
                {
                    CloseContainer(sicc);
                }
                return b;
            }
        }

        public override JournalItem GetJournalItem(ItemInfo iinfo)
        {
            SingleItemCollectionContainer sicc = this.FindItemCollection(iinfo);
            if (sicc == null)
            {
                return null;
            }
            else
            {
                return sicc.GetJournalItem(iinfo);
            }
        }

        public override JournalItem[] GetJournalItems(ItemInfoBase iinfo)
        {
            // With a wildcard at this dimension the results of all children are joined in sorted
            // child order. Otherwise only the matching child is asked, and an unknown key gives an
            // empty array.
            if (iinfo.IsWildCard(Dimension))
            {
                ArrayList al = new ArrayList();
                SingleItemCollectionContainer[] ic = ItemCollections;
                foreach (SingleItemCollectionContainer sic in ic)
                {
                    JournalItem[] jis = sic.GetJournalItems(iinfo);
                    al.AddRange(jis);
                }
                return (JournalItem[]) al.ToArray(typeof(JournalItem));
            }
            else
            {
                SingleItemCollectionContainer sicc = this.FindItemCollection(iinfo);
                if (sicc == null)
                {
                    return new JournalItem[0];
                }
                else
                {
                    return sicc.GetJournalItems(iinfo);
                }
            }
        }

        public override JournalItem[] GetJournalItems()
        {
            ArrayList al = new ArrayList();
            SingleItemCollectionContainer[] ic = ItemCollections;
            foreach (SingleItemCollectionContainer sic in ic)
            {
                JournalItem[] jis = sic.GetJournalItems();
                al.AddRange(jis);
            }
            return (JournalItem[])al.ToArray(typeof(JournalItem));
        }

        public override IPluginItem[] GetPluginItems(ItemInfoBase iinfo)
        {
            if (iinfo.IsWildCard(Dimension))
            {
                // This follows the same split as GetJournalItems: a wildcard gathers plugins from
                // every child, a concrete key asks one child, and an unknown key gives an empty
                // array.
                ArrayList al = new ArrayList();
                SingleItemCollectionContainer[] ic = ItemCollections;
                foreach (SingleItemCollectionContainer sic in ic)
                {
                    IPluginItem[] plugins = sic.GetPluginItems(iinfo);
                    al.AddRange(plugins);
                }
                return (IPluginItem[])al.ToArray(typeof(IPluginItem));
            }
            else
            {
                SingleItemCollectionContainer sicc = this.FindItemCollection(iinfo);
                if (sicc == null)
                {
                    return new IPluginItem[0];
                }
                else
                {
                    return sicc.GetPluginItems(iinfo);
                }
            }
        }

        public override IPluginItem[] GetPluginItems()
        {
            ArrayList al = new ArrayList();
            SingleItemCollectionContainer[] ic = ItemCollections;
            foreach (SingleItemCollectionContainer sic in ic)
            {
                IPluginItem[] plugins = sic.GetPluginItems();
                al.AddRange(plugins);
            }
            return (IPluginItem[])al.ToArray(typeof(IPluginItem));
        }

        public override IPluginItem GetPluginItem(ItemInfo iinfo)
        {
            SingleItemCollectionContainer sicc = this.FindItemCollection(iinfo);
            if (sicc == null)
            {
                return null;
            }
            else
            {
                return sicc.GetPluginItem(iinfo);
            }
        }

        public virtual ItemInfo[] GetItemInfos(ItemInfoFilter iiFilter)
        {
            // The filter goes to GetJournalItems as item info, so wildcards are handled level by
            // level, and each result comes from GetItemInfoCopy of a matched item.
            JournalItem[] jitems = GetJournalItems(iiFilter);
            if (jitems.Length == 0)
            {
                return new ItemInfo[0];
            }
            else
            {
                ItemInfo[] iinfos = new ItemInfo[jitems.Length];
                int i = 0;
                foreach (JournalItem ji in jitems)
                {
                    iinfos[i++] = ji.GetItemInfoCopy();
                }
                return iinfos;
            }
        }

        public virtual void AddItem(JournalItem jitem, ItemLoadType loadType, bool isItemModified)
        {
            // The item's value for this level's dimension picks the child, so an item whose value
            // here is K joins the child keyed K, which is created first if it is missing.
            string key = jitem.GetItemInfoCopy()[Dimension];
            
            SingleItemCollectionContainer sicc = this.FindItemCollection(key);
            if (sicc == null)
            {
                // The cast needs the UI container to implement ISICUIContainer and throws
                // InvalidCastException otherwise. AddItemCollection then places the new child in
                // the sorted list and the UI.
                sicc = SICContainerFactory.GetSICContainer(jitem.GetItemInfoCopy(), MetaItemInfo, Dimension, (ISICUIContainer)UIContainer);
                this.AddItemCollection(sicc, jitem);
            }

            int i = MetaItemInfo.GetLevel(Dimension);

            // Levels count from 0. With four dimensions, levels 0 to 2 descend into a nested
            // container for the next dimension, created on first use, and level 3 is the leaf.
            if (i < MetaItemInfo.NumberOfDimensions - 1)
            {
                MultipleItemCollectionContainer mic = sicc.MICContainer;
                if (mic == null)
                {
                    MetaItemInfo.ItemDimension dimension = MetaItemInfo.GetDimension(i + 1);
                    mic = MICContainerFactory.GetMICContainer(Controller, MetaItemInfo, dimension);
                    sicc.AddItemCollection(key, mic);
                }
                mic.AddItem(jitem, loadType, isItemModified);
            }
            else
            {
                // At the last dimension the item is loaded into a new PluginContainer according to
                // loadType, then attached to the child. It replaces any plugin container the child
                // already held.
                PluginContainer pc = new PluginContainer(sicc, sicc.UIContainer);
                pc.AddItem(jitem, loadType, isItemModified);
                sicc.AddPluginContainer(pc);
            }
        }

        public ItemInfo GetActiveItemInfo()
        {
            // The UI container holds the selection, and ActiveItem treats a null result as no
            // active child.
            return UIContainer.GetActiveItemInfo();
        }

        public bool IsPluginDisplayed(ItemInfo iinfo)
        {
            SingleItemCollectionContainer sicc = this.FindItemCollection(iinfo);
            if (sicc == null)
            {
                return false;
            }
            else
            {
                return sicc.IsPluginDisplayed(iinfo);
            }
        }

        protected void CloseContainer(SingleItemCollectionContainer sic)
        {
            // RemoveContainer drops the child by the subclass's typed key, while the UI drops it
            // by the string Key.
            RemoveContainer(sic);
            UIContainer.RemoveItemCollection(sic.Key);
        }

        protected virtual SingleItemCollectionContainer FindItemCollection(string key)
        {
            // A null key never matches. Otherwise the method scans linearly and compares string
            // Key values, since the SortedList is keyed by typed values and not by these strings.
            if (key == null)
            {
                return null;
            }

            foreach (SingleItemCollectionContainer sic in ItemCollections)
            {
                if (sic.Key == key)
                {
                    return sic;
                }
            }
            return null;
        }

        protected virtual SingleItemCollectionContainer FindItemCollection(ItemInfoBase iinfo)
        {
            if (iinfo == null)
            {
                return null;
            }
            // This is the same scan as the string overload, with the key read from the item info
            // at this level's dimension.
            string key = iinfo[Dimension];

            foreach (SingleItemCollectionContainer sic in ItemCollections)
            {
                if (sic.Key == key)
                {
                    return sic;
                }
            }
            return null;
        }

        protected virtual void AddItemCollection(SingleItemCollectionContainer sic, JournalItem jitem)
        {
            // The returned index is the child's place in sort order, so the UI inserts it at the
            // matching position, and the key also serves as the display text.
            int position = AddContainer(sic);
            string key = sic.ItemInfo[Dimension];
            string text = key;
            UIContainer.AddItemCollection(position, key, text, jitem);
        }

        /// <summary>
        /// Subclasses add the child to _ItemCollections under their own typed key and return its
        /// sorted index.
        /// </summary>
        protected abstract int AddContainer(SingleItemCollectionContainer sic);

        /// <summary>
        /// Subclasses remove the child from _ItemCollections by that same typed key. SortedList
        /// ignores a key that is not present.
        /// </summary>
        protected abstract void RemoveContainer(SingleItemCollectionContainer sic);
    }
}
