/*
 * Orders this child container against another by comparing the InfoType strings of their item
 * infos.
 */
using System;
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers
{
    /// <summary>
    /// A SingleItemCollectionContainer that can contain a MultipleTimesContainer
    /// </summary>
    public class SingleInfoTypeContainer : SingleItemCollectionContainer
    {
        public SingleInfoTypeContainer(ItemInfo iinfo, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension thisLevel, ISICUIContainer uiContainer) : base(iinfo, MetaItemInfo, thisLevel, uiContainer) { }

        /// <summary>
        /// The other object must be a SingleItemCollectionContainer. String.CompareTo is
        /// culture-sensitive, a null InfoType on the other side sorts first, and a null InfoType
        /// here throws.
        /// </summary>
        public override int CompareTo(object obj)
        {
            string s1 = ItemInfo.InfoType;
            string s2 = ((SingleItemCollectionContainer)obj).ItemInfo.InfoType;
            return s1.CompareTo(s2);
        }
    }
}
