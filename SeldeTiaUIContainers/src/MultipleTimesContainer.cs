/*
 * Groups child containers by the Time value of their item info, keeping them in a SortedList
 * ordered by that TimeSpan and showing them through an items UI container created at construction.
 */
using SeldeTia.SharedTypes;


namespace SeldeTia.UIContainers
{
    /// <summary>
    /// A MultipleItemCollectionContainer that can contain multiple
    /// SingleTimeContainers
    /// </summary>
    public class MultipleTimesContainer : MultipleItemCollectionContainer
    {
        public MultipleTimesContainer(IController controller, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension thisLevel) : base(controller, MetaItemInfo, thisLevel)
        {
            UIContainer = new ItemsContainer(controller);
        }

        protected override void RemoveContainer(SingleItemCollectionContainer sic)
        {
            _ItemCollections.Remove(sic.ItemInfo.Time);
        }

        protected override int AddContainer(SingleItemCollectionContainer sic)
        {
            _ItemCollections.Add(sic.ItemInfo.Time, sic);
            // IndexOfValue gives the sorted position, so a Time smaller than every existing one is
            // index 0, and a duplicate Time makes SortedList.Add throw.
            return _ItemCollections.IndexOfValue(sic);
        }
    }
}
