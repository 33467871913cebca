using System.Drawing;
using System.Windows.Forms;

using SeldeTia.SharedTypes;

namespace SeldeTia.ToolManager
{
	/// <summary>
	/// Defines the interface which all component factories must implement.<br/>
	///   <br/>
	/// A Design Studio <i>tool</i> extends the interface so that it can be <br/>
	/// dynamically loaded.
	/// </summary>
	/// <remarks>
	/// Tools must implement this interface to be dynamically loaded into the 
	/// DesignStudio (by the ToolsManager).
	/// <para>
	/// The body of a Tool is a UserControl, so it can hold and manage all of the
	/// managed win32 and WinForms controls.  This interface allows parent containers to 
	/// retrieve metadata about the <b>Tool</b>, like its <i>Caption</i> or an
	/// associated icon <i>Image</i>.
	/// </para>
	/// </remarks>
	public interface ITool
	{
		// Initialize the Tool
		void InitTool(SeldeTia.SharedTypes.IController controller);

		// Caption that is to be displayed for this instance of the component on the palette.   
		string Caption {get;}

		/// Key identifying this tool.
		string Key {get; set;}

		// Image that is to be displayed for this instance of the component on the palette.
		// A common size for the image is 16x16 pixels.
		Image Image {get;}

		/// Gets the control of this tool. in other words <b>this</b>.
		UserControl ToolControl {get;}

				/// <summary>
		/// The active controller.
		/// </summary>
		IController Controller {get; set;}
		/// <summary>
		/// Tool's know when they've been activated so that their data doesn't get stale.
		/// </summary>
		/// <remarks>
		/// Since a Tool is a UserControl, generally it can make a call to <see cref="Control.Refresh()">Refresh</see>.
		/// </remarks>
		void ToolActivated();

		/// <summary>
		/// Tool's know when an item has been double clicked and can choose to use that
		/// item.  Usually tools only have use for the highest level of info they can
		/// get.
		/// </summary>
		/// <param name="iinfo">
		/// An <see cref="ItemInfo">ItemInfo</see> for the double-clicked item.
		/// </param>
		/// <param name="leafNodeInfo">
		/// An <see cref="ItemTreeNodeInfo">ItemTreeNodeInfo</see> for the <b>specific</b> node within the given <paramref name="iinfo"/> that was double clicked.  Doesn't really make sense for this to be used outside a <b>specific</b> implementation of ITool.
		/// </param>
		void ItemDoubleClicked(ItemInfo iinfo, ItemTreeNodeInfo leafNodeInfo);

		/// <summary>
		/// Handles a status string and ToolTb given by a particular
		/// <see cref="ItemTreeNodeInfo" />.
		/// </summary>
		/// <param name="nodeInfo">
		/// Contains the status and toolTip string.
		/// </param>
		void NodeMouseHover(ItemTreeNodeInfo nodeInfo);
	}



	/// <summary>
	/// Defines the interface an <see cref="IToolsContainer">IToolsContainer</see> container must implement
	/// in order to receive <see cref="ITools">ITools</see> from the <see cref="ToolManager">ToolManager</see>
	/// </summary>
	public interface IToolsContainer
	{
		ITool AddTool(string toolName, UserControl userControl);
		
		void ShowTool(string toolName);

		void HideTool(string toolName);

		/// <summary>
		/// Show the given tool directly, unless it can't be found in
		/// <b>this</b>.
		/// </summary>
		/// <param name="tool">
        /// An <see cref="ITool"/> to show in this container.
		/// </param>
	    void ActivateTool(ITool tool);
	
		/// <summary>
		/// Finds the tool contained in <b>this</b> based on the
		/// <b>given</b> toolKey, then returns it's IsExpanded bool value.
		/// </summary>
		/// <param name="toolKey">
		/// The unique ContainerKey of the <see cref="ITool">ITool</see> in <b>this</b>.
		/// </param>
		bool IsToolExpanded(string toolKey);

		/// <summary>
		/// Search all containers for the given <see cref="ITool">ITool</see>.
		/// </summary>
		/// <param name="toolKey">
		/// The unique <see cref="ITool.Key"/> of the <see cref="ITool">ITool</see> being looked for.
		/// </param>
		bool ExistsTool(string toolKey);
	}



	/// <summary>
	/// Client forms can implement this to be passed a reference
	/// to the active <see cref="Controller"/>.
	/// </summary>
	public interface IUIContainer
	{

		/// <remarks>
		/// A container that implements this interface must expose the public
		/// property to set the <see cref="Controller">controller</see> which
		/// notifies the containing ActiveTree or any other <see cref="ITool.ToolControl"></see>.
		/// </remarks>
        IController Controller {get; set;}
	
		void InitContainer( IController controller );
	}
}
