namespace SeldeTia.UIContainers
{
    /// <summary>
    /// UI Container interface
    /// </summary>
    public interface IUIContainer
    {
        /// <summary>
        /// Clears / lines up the UI container in preperation for adding / removing / reordering items
        /// Usage:
        ///     Call BeginUpdate
        ///     Iterate through ItemCollection and Plugins
        ///         Hide Items / Plugins not needed
        ///         Show Items / Plugins needed - ALREADY SHOWN ITEMS / PLUGINS SHOULD NOT BE RE-ADDED
        ///     Call EndUpdate
        /// </summary>       
        void BeginUpdate();

        /// <summary>
        /// Completes a operation that involved adding / removing / reordering items to the UI container
        /// The UI container is responsible for sorting and updating view controls at this time
        /// It is imperitive the BeginUpdate() is called before calling this method!  Otherwise, there may be an unnecessary re-drawing
        /// </summary>
        void EndUpdate();
    }
}
