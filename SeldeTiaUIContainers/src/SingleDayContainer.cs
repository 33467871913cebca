/*
 * Orders this child container against another by comparing the Date of their item infos.
 */
using System;
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers
{
    /// <summary>
    /// A SingleItemCollectionContainer that can contain a 
    /// MultipleTimesContainer
    /// </summary>
    public class SingleDayContainer : SingleItemCollectionContainer
    {
        public SingleDayContainer(ItemInfo iinfo, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension thisLevel, ISICUIContainer uiContainer) : base(iinfo, MetaItemInfo, thisLevel, uiContainer) { }

        /// <summary>
        /// The other object must be a SingleItemCollectionContainer or the cast throws. The result
        /// follows DateTime.CompareTo and is negative when this date is earlier.
        /// </summary>
        public override int CompareTo(object obj)
        {
            DateTime dtThis = ItemInfo.Date;
            DateTime dtOther = ((SingleItemCollectionContainer)obj).ItemInfo.Date;
            return dtThis.CompareTo(dtOther);
        }
    }
}
