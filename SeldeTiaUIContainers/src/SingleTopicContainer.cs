/*
 * Orders this child container against another by comparing the Topic strings of their item infos.
 */
using System;
using SeldeTia.SharedTypes;


namespace SeldeTia.UIContainers
{

    /// <summary>
    /// A SingleItemCollectionContainer that can contain a MultipleInfoTypesContainer
    /// </summary>
    public class SingleTopicContainer : SingleItemCollectionContainer
    {
        public SingleTopicContainer(ItemInfo iinfo, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension thisLevel, ISICUIContainer uiContainer) : base(iinfo, MetaItemInfo, thisLevel, uiContainer) { }

        /// <summary>
        /// The other object must be a SingleItemCollectionContainer. String.CompareTo is
        /// culture-sensitive, a null Topic on the other side sorts first, and a null Topic here
        /// throws.
        /// </summary>
        public override int CompareTo(object obj)
        {
            string s1 = ItemInfo.Topic;
            string s2 = ((SingleItemCollectionContainer)obj).ItemInfo.Topic;
            return s1.CompareTo(s2);
        }
    }
}
