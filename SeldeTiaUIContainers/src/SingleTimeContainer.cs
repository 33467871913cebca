/*
 * Orders this child container against another by comparing the Time values of their item infos.
 */
using System;
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers
{
    /// <summary>
    /// A SingleItemCollectionContainer that can contain a PluginContainer
    /// </summary>
    public class SingleTimeContainer : SingleItemCollectionContainer
    {
        public SingleTimeContainer(ItemInfo iinfo, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension thisLevel, ISICUIContainer uiContainer) : base(iinfo, MetaItemInfo, thisLevel, uiContainer) { }

        /// <summary>
        /// The other object must be a SingleItemCollectionContainer or the cast throws. The result
        /// follows TimeSpan.CompareTo and is negative when this Time is smaller.
        /// </summary>
        public override int CompareTo(object obj)
        {
            TimeSpan ts1 = ItemInfo.Time;
            TimeSpan ts2 = ((SingleItemCollectionContainer)obj).ItemInfo.Time;
            return ts1.CompareTo(ts2);
        }
    }
}
