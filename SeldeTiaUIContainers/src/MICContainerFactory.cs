/*
 * Picks the concrete multiple-collection container class for an item dimension and passes the
 * controller, meta item info and dimension unchanged to its constructor. Callers only receive the
 * MultipleItemCollectionContainer base type, so the concrete view class is chosen here and nowhere
 * else.
 */
#region Using directives

using System;
using SeldeTia.SharedTypes;
using System.Windows.Forms;


#endregion

namespace SeldeTia.UIContainers
{    
    /// <summary>
    /// Generates a MultipleItemCollectionContainer instance based upon the specified ItemCollection instances
    /// </summary>
    public class MICContainerFactory
    {
        /// <summary>
        /// The dimensions are tested one after another and the first match returns at once. The
        /// same dim is also given to the constructor, so the new container keeps the value that
        /// chose its class.
        /// </summary>
        public static MultipleItemCollectionContainer GetMICContainer(IController controller, MetaItemInfo MetaItemInfo, MetaItemInfo.ItemDimension dim)
        {                        
            if (dim == MetaItemInfo.ItemDimension.DateOnly)
            {
                // day view	                
                return new MultipleDaysContainer(controller, MetaItemInfo, dim);
            }            
            if (dim == MetaItemInfo.ItemDimension.Topic)
            {
                // topic view
                return new MultipleTopicsContainer(controller, MetaItemInfo, dim);
            }
            if (dim == MetaItemInfo.ItemDimension.InfoType)
            {
                // info type
                return new MultipleInfoTypesContainer(controller, MetaItemInfo, dim);
            }         
            if (dim == MetaItemInfo.ItemDimension.Time)
            {
                // time view
                return new MultipleTimesContainer(controller, MetaItemInfo, dim);
            }            
            
            // Any dimension other than DateOnly, Topic, InfoType or Time ends here with an
            // ArgumentException that names the dim parameter, so callers never get a null
            // container.
            throw new ArgumentException("Unknown item dimension","dim");
        }
    }
}
