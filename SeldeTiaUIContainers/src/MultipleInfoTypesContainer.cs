/*
 * Groups child containers by the InfoType string of their item info, keeping them in a SortedList
 * ordered by that string and showing them through an info types UI container created at
 * construction.
 */
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers
{
    /// <summary>
    /// A MultipleItemCollectionContainer that can contain multiple SingleInfoTypeContainers
    /// </summary>
    public class MultipleInfoTypesContainer : MultipleItemCollectionContainer
    {
        public MultipleInfoTypesContainer(IController controller, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension thisLevel) : base(controller, MetaItemInfo, thisLevel)
        {
            UIContainer = new InfoTypesContainer(controller);
        }

        protected override void RemoveContainer(SingleItemCollectionContainer sic)
        {
            _ItemCollections.Remove(sic.ItemInfo.InfoType);
        }

        protected override int AddContainer(SingleItemCollectionContainer sic)
        {
            _ItemCollections.Add(sic.ItemInfo.InfoType, sic);
            // IndexOfValue gives the child's place in the sorted order of info type strings, and a
            // duplicate info type makes SortedList.Add throw.
            return _ItemCollections.IndexOfValue(sic);
        }
    }
}
