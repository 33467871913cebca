/*
 * Picks the concrete single-collection container class for an item dimension and passes the item
 * info, meta item info, dimension and owning ISICUIContainer unchanged to its constructor. It
 * checks the same four dimensions as the multiple-collection factory, so each multiple view type
 * has a single-item counterpart here.
 */
#region Using directives

using System;
using SeldeTia.SharedTypes;
using System.Windows.Forms;

#endregion

namespace SeldeTia.UIContainers
{    
    /// <summary>
    /// Generates a SingleItemCollectionContainer instance based upon the specified ItemCollection instances
    /// </summary>
    public class SICContainerFactory
    {
        /// <summary>
        /// uiContainer is passed through as given, so each new container is tied to the UI
        /// container the caller supplies. The caller must therefore already have that container.
        /// </summary>
        public static SingleItemCollectionContainer GetSICContainer(ItemInfo iinfo, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension dim, ISICUIContainer uiContainer)
        {
            if (dim == MetaItemInfo.ItemDimension.DateOnly)
            {
                // day view	                
                return new SingleDayContainer(iinfo, MetaItemInfo, dim, uiContainer);
            }            
            if (dim == MetaItemInfo.ItemDimension.Topic)
            {
                // topic view
                return new SingleTopicContainer(iinfo, MetaItemInfo, dim, uiContainer);
            }
            if (dim == MetaItemInfo.ItemDimension.InfoType)
            {
                // info type
                return new SingleInfoTypeContainer(iinfo, MetaItemInfo, dim, uiContainer);
            }         
            if (dim == MetaItemInfo.ItemDimension.Time)
            {
                // time view
                return new SingleTimeContainer(iinfo, MetaItemInfo, dim, uiContainer);
            }            
            
            // Any dimension other than the four checked above ends here with an ArgumentException
            // that names dim, instead of returning null.
            throw new ArgumentException("Unknown item dimension","dim");
        }
    }
}
