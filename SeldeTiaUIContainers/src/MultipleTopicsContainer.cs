/*
 * Groups child containers by the Topic string of their item info, keeping them in a SortedList
 * ordered by that string and showing them through a topics UI container created at construction.
 */
using SeldeTia.SharedTypes;


namespace SeldeTia.UIContainers
{
    /// <summary>
    /// A MultipleItemCollectionContainer that can contain multiple SingleTopicContainers
    /// </summary>
    public class MultipleTopicsContainer : MultipleItemCollectionContainer
    {
        public MultipleTopicsContainer(IController controller, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension thisLevel) : base(controller, MetaItemInfo, thisLevel)
        {
            UIContainer = new TopicsContainer(controller);
        }

        protected override void RemoveContainer(SingleItemCollectionContainer sic)
        {
            _ItemCollections.Remove(sic.ItemInfo.Topic);
        }

        protected override int AddContainer(SingleItemCollectionContainer sic)
        {
            _ItemCollections.Add(sic.ItemInfo.Topic, sic);
            // IndexOfValue gives the child's place in the sorted order of topic strings, and a
            // duplicate topic makes SortedList.Add throw.
            return _ItemCollections.IndexOfValue(sic);
        }
    }
}
