/*
 * Tests ToolManager.InitTools against a recording container and a do-nothing controller. The tools
 * listed in the config are created, added to the container, given the controller, and announced
 * through the static ToolAdded event. ProbeTool is the tool listed through this assembly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using SeldeTia.SharedTypes;
using SeldeTia.ToolManager;
using Xunit;

namespace SeldeTia.Tests.Settings
{
    using Tools = SeldeTia.ToolManager.ToolManager;

    /// <summary>A tool that the test config's toolPaths lists (through this assembly).</summary>
    public class ProbeTool : UserControl, ITool
    {
        public void InitTool(IController controller) => Controller = controller;
        public string Caption => "Probe Tool";
        public string Key { get; set; }
        public Image Image => null;
        public UserControl ToolControl => this;
        public IController Controller { get; set; }
        public void ToolActivated() { }
        public void ItemDoubleClicked(ItemInfo iinfo, ItemTreeNodeInfo leafNodeInfo) { }
        public void NodeMouseHover(ItemTreeNodeInfo nodeInfo) { }
    }

    public class ToolManagerTests
    {
        /// <summary>
        /// Container records every tool it is given and sets its key to "group:" plus the tool
        /// name. It reports every key as existing and none as expanded.
        /// </summary>
        private class Container : IToolsContainer
        {
            public readonly List<ITool> Added = new List<ITool>();

            public ITool AddTool(string toolName, UserControl userControl)
            {
                ITool tool = (ITool)userControl;
                tool.Key = "group:" + toolName;
                Added.Add(tool);
                return tool;
            }

            public void ShowTool(string toolName) { }
            public void HideTool(string toolName) { }
            public void ActivateTool(ITool tool) { }
            public bool IsToolExpanded(string toolKey) => false;
            public bool ExistsTool(string toolKey) => true;
        }

        /// <summary>A controller that answers every call with nothing; the tools only keep it.</summary>
        private class IdleController : RealProxy
        {
            public IdleController() : base(typeof(IController)) { }
            /// <summary>
            /// Every IController call made through the proxy returns a null return value and no out
            /// arguments.
            /// </summary>
            public override IMessage Invoke(IMessage msg) => new ReturnMessage(null, null, 0, null, (IMethodCallMessage)msg);
        }

        [Fact]
        public void ListedToolsAreAddedToTheContainerInitialisedAndAnnounced()
        {
            Container container = new Container();
            IController controller = (IController)new IdleController().GetTransparentProxy();
            List<string> announced = new List<string>();
            // Announcements are recorded as "name|key". The handler is removed in finally because
            // ToolAdded is static and would otherwise keep firing into this list in later tests.
            Tools.ToolAddedEventHandler handler = e => announced.Add(e.toolName + "|" + e.toolKey);
            Tools.ToolAdded += handler;
            try
            {
                Tools.InitTools(container, controller);
            }
            finally
            {
                Tools.ToolAdded -= handler;
            }

            // Exactly one ProbeTool was added, and it holds the same controller instance that was
            // passed in.
            ProbeTool tool = Assert.Single(container.Added.OfType<ProbeTool>());
            Assert.Same(controller, tool.Controller);
            // The announced key is the one Container assigned, so ToolAdded fires after AddTool
            // returns.
            Assert.Contains("Probe Tool|group:Probe Tool", announced);
        }
    }
}
