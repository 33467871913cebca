/*
 * Groups child containers by the Date of their item info, keeping them in a SortedList ordered by
 * that date and showing them through a days UI container created at construction.
 */
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers
{
    /// <summary>
    /// A MultipleItemCollectionContainer that can contain multiple 
    /// SingleDayContainers
    /// </summary>
    public class MultipleDaysContainer : MultipleItemCollectionContainer
    {
        public MultipleDaysContainer(IController controller, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension thisLevel) : base(controller, MetaItemInfo, thisLevel)
        {
            UIContainer = new DaysContainer(controller);
        }

        protected override int AddContainer(SingleItemCollectionContainer sic)
        {
            _ItemCollections.Add(sic.ItemInfo.Date, sic);
            // IndexOfValue gives the child's place in date order, so a date earlier than every
            // existing one lands at index 0, and a second child with the same date makes
            // SortedList.Add throw.
            return _ItemCollections.IndexOfValue(sic);
        }

        protected override void RemoveContainer(SingleItemCollectionContainer sic)
        {
            _ItemCollections.Remove(sic.ItemInfo.Date);
        }
    }
}
