using System;
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers
{
    /// <summary>
    /// Single Item Collection UI container - the controller interacts with SIC containers only through this interface
    /// The UI container holds individual SIC containers, which represent either Items, Plugins, or nested MIC containers
    /// </summary>
    public interface ISICUIContainer : IUIContainer
    {        
        /// <summary>
        /// Adds a MIC container to the UIContainer as an item
        /// </summary>
        /// <param name="key">The key corresponding to the collection within a MetaItem</param>
        /// <param name="mic">The MIC container</param>
        void AddItemCollection(string key, MultipleItemCollectionContainer mic);

        /// <summary>
        /// Adds a plugin item to the UIContainer
        /// </summary>
        /// <param name="key">The key name of the plugin</param>
        /// <param name="plugin">The plugin to be added</param>
        void AddPlugin(string key, IPluginItem plugin);

        /// <summary>
        /// Removes a plugin item from the UIContainer        
        /// </summary>
        /// <param name="key">The key name of the plugin</param>
        /// <param name="plugin">The plugin to be removed</param>
        void RemovePlugin(string key, IPluginItem plugin);

        /// <summary>
        /// Gets the plugin item with the specified key
        /// </summary>
        /// <param name="key">The key name of the plugin</param>
        /// <returns>The plugin item</returns>
        IPluginItem GetPlugin(string key);
    }
}
