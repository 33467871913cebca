using SeldeTia.SharedTypes;
using System.Windows.Forms;

namespace SeldeTia.UIContainers
{
    /// <summary>
    /// Multiple Item Collection UI container - the controller interacts with MIC containers only through this interface
    /// The UI container holds multiple MIC containers, with each MIC container corresponding to a collection
    /// This container manages which MIC containers are visible
    /// </summary>
    public interface IMICUIContainer : IUIContainer
    {                                                     
        /// <summary>
        /// Gets the Control that the UI container is associated with        
        /// </summary>
        Control Control { get; }

        /// <summary>
        /// Adds a new ItemCollection view, corresponding to a collection, to the UIContainer
        /// Sets any UIOptions as described by the JournalItem, recursively iterating through its sub Items if necessary
        /// </summary>
        /// <param name="index">The index where the ItemCollection, corresponding to the View, occurs within its list</param>
        /// <param name="key">The key corresponding to the collection within a MetaItem</param>
        /// <param name="label">The display label corresponding to the collection within a MetaItem</param>
        /// <param name="jitem">A JournalItem corresponding to the collection - this is used to set default values and UIOptions</param>
        void AddItemCollection(int index, string key, string label, JournalItem jitem);

        /// <summary>
        /// Removes the ItemCollection view corresponding to the collection from the UIContainer
        /// The actual ItemCollection is never removed, only the view            
        /// </summary>
        /// <param name="key">The key corresponding to the collection within a MetaItem</param>
        void RemoveItemCollection(string key);

        /// <summary>
        /// Sets the ItemCollection corresponding to a key as the current active ItemCollection (the ItemCollection currently being viewed), 
        /// and make sure that ItemCollection's view is activated, or that the most recent child of that ItemCollection is activated, 
        /// or that the ItemCollection's can == 1 ancestor is activated
        /// May be null if no ItemCollections exist for focus
        /// </summary>
        /// <param name="key">The key corresponding to the collection within a MetaItem</param>        
        void SetActiveItem(string key, ItemInfo iinfo);

        /// <summary>
        /// Retrieve the ItemInfo hgroup of the current active ItemCollection        
        /// </summary>
        /// <returns>ItemInfo hgroup associated with active ItemCollection / MIC container, null otherwise</returns>
        ItemInfo GetActiveItemInfo();
    }    
}
