using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;

using SeldeTia.SharedTypes;
using SeldeTia.AppSettings;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.ToolManager {



    /// <summary>
    /// A Tool Manager manages a collection of <see cref="ITool"/>s.
    /// It adds and removes tools to the <see cref="IToolsContainer"/>.
    /// </summary>
    public static class ToolManager
    {
        // Constructor (class)
        static ToolManager()
        {
            toolCollection = new ArrayList();
        }

        private static ArrayList toolCollection;

        #region Public Functions

        /// <summary>
        /// Create all the tools based on the .dll path if specified.
        /// </summary>
        public static void InitTools(IToolsContainer container, SeldeTia.SharedTypes.IController controller)
        {
            if (container == null)
            {
                throw new System.ArgumentNullException("container", "Tools container cannot be null");
            }
            if (controller  == null)
            {
                throw new System.ArgumentNullException("controller", "Controller cannot be null");
            }

            // If there are no tools, do nothing
            FileInfo[] toolFiles = GetToolCandidateFiles();
            if (toolFiles == null || toolFiles.Length == 0)
            {
                return;
            }

            // Load tools from each of the dlls found
            foreach (FileInfo toolFile in toolFiles)
            {
                // Load the dll
                Assembly toolAssembly = GetToolCandidateAssembly(toolFile);

                // Retrieve the tools from the loaded dll
                Type[] toolTypes = GetToolCandidates(toolAssembly);
                ITool[] tools = GetTools(toolAssembly, toolTypes);
                
                // Add the tools to the UI
                AddToolsToList(container, controller, tools);
            }
        }

        /// <summary>
        /// Adds the tools to the <b>ToolManager</b> and the <b>UI</b>.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="controller"></param>
        /// <param name="tools"></param>
        /// <remarks>
        /// Three things going on here:
        /// <list>
        /// <item>
        /// The <paramref name="tools"/> are added to the UI through the passed-in <paramref name="container"/>.
        /// </item>
        /// <item>
        /// THe <paramref name="tools"/> init () method is called here and passed the <paramref name="controller"/>
        /// allowing all <b>Tools</b> to access the <see cref="IController"/>.
        /// </item>
        /// <item>
        /// THe <paramref name="tools"/> are added to the <see cref="toolCollection"/>.
        /// </item>
        /// </list>
        /// </remarks>
        private static void AddToolsToList(IToolsContainer container, SeldeTia.SharedTypes.IController controller, ITool[] tools)
        {
            if (tools == null)
            {
                return;
            }

            ToolAddedEventArgs eventArgs;
            foreach (ITool tool in tools)
            {
                if (tool != null)
                {
                    // Add to UI
                    container.AddTool(tool.Caption, tool.ToolControl);

                    // Init tool
                    tool.InitTool( controller );

                    toolCollection.Add(tool);
                    eventArgs = new ToolAddedEventArgs(tool.Caption, tool.Key);
                    RaiseToolAdded(eventArgs);
                }
            }
        }

        /// <summary>
        /// Retrieves all the types from a given assembly that contain an <see cref="ITool">ITool</see> implementation.  
        /// Types not containing an <see cref="ITool">ITool</see> implementation are pruned from the returned type array.
        /// </summary>
        /// <param name="toolAssembly">the assembly to get exported types from</param>
        /// <returns>Type[], all <see cref="ITool">ITool</see>-implementing types found in the given assembly</returns>
        private static Type[] GetToolCandidates(Assembly toolAssembly)
        {
            if (toolAssembly == null)
            {
                return null;
            }
            Type[] types = null;

            try
            {
                types = toolAssembly.GetExportedTypes();
            }
            catch (FileNotFoundException fnfe)
            {
                ExceptionManager.Publish(fnfe);
            }
            catch (FileLoadException fle)
            {
                ExceptionManager.Publish(fle); 
            }
            catch (TypeLoadException te)
            {
                ExceptionManager.Publish( te );
            }
            return types;
        }



        /// <summary>
        /// Creates instances of all <see cref="ITool">ITool</see> control types in the passed-in array.
        /// </summary>
        /// <param name="toolAssembly">the assembly from which the given <see cref="ITool">ITool</see> types were loaded</param>
        /// <param name="types">array of candidate <see cref="ITool">ITool</see>-implementing types</param>
        /// <returns>an array of <see cref="ITools">ITool</see> instances</returns>
        private static ITool[] GetTools(Assembly toolAssembly, Type[] types)
        {
            if(toolAssembly == null)
            {
                ExceptionManager.Publish( new ArgumentNullException("toolAssembly", "No tool assembly found"));
                return new ITool[]{};
            }
            if (types == null)
            {
                 ExceptionManager.Publish(new ArgumentNullException("types","No tool types found"));
                 return new ITool[]{};
            }
            ArrayList tools = new ArrayList();
            // Enumerate thru the exported types looking for ITool implementors
            foreach (Type type in types)
            {
                // See if it implments the ITool interface
                Type iToolType = type.GetInterface("SeldeTia.ToolManager.ITool");
                if (iToolType != null)
                {
                    // Build instance and hold on to it
                    if(type.IsSubclassOf(typeof(UserControl)))
                    {

                        ITool tool = null;
                        
                        // create an instance of the Tool and add it to the list
                        try
                        {
                            // Create instance
                            object instance = toolAssembly.CreateInstance(type.FullName);

                            // Cast to ITool
                            tool = instance as SeldeTia.ToolManager.ITool;

                            // Add to collection
                            tools.Add(tool);
                        }
                        catch(Exception ex)
                        {
                            ExceptionManager.Publish( ex );
                        }
                    }
                    else
                    {
                        ExceptionManager.Publish( new TypeLoadException(type.BaseType.ToString() + " implements ITool but is not derived from UserControl" ));
                    }
                }
            }
            return (ITool[]) tools.ToArray(typeof(ITool));
        }

        /// <summary>
        /// Loads the given file into an <see cref="Assembly">Assembly</see> object.
        /// </summary>
        /// <param name="fi">The <see cref="FileInfo">FileInfo</see> object which describes the DLL to be loaded</param>
        /// <returns>Assembly instance representing the loaded file</returns>
        /// <remarks>If the given file does not exist or errors occur during loading, null is returned.</remarks>
        private static Assembly GetToolCandidateAssembly(FileInfo fi)
        {
            if ((fi == null) || !File.Exists(fi.FullName))
            {
                return null;
            }
            Assembly assembly = null;
            try
            {
                assembly = Assembly.LoadFrom(fi.FullName);
            }
            catch(Exception ex)
            {
                ExceptionManager.Publish( ex );
            }
            return assembly;
        }

        /// <summary>
        /// Constructs an array of <see cref="FileInfo">FileInfo</see> objects
        /// representing the individual files which may contain <see cref="ITool">ITool</see> instances.
        /// </summary>
        /// <returns>array of <see cref="FileInfo">FileInfo</see> objects</returns>
        private static FileInfo[] GetToolCandidateFiles()
        {
            string[] toolPaths = SettingsManager.ToolPaths;
            if (toolPaths == null || toolPaths.Length == 0)
            {
                return null;
            }
            ArrayList tools = new ArrayList();
            // Load up the tools
            foreach(string toolPath in toolPaths)
            {
                try
                {
                    // Get file
                    FileInfo fi = new FileInfo(Path.Combine(Application.StartupPath, toolPath));

                    // Add tool to list
                    tools.Add(fi);
                }
                catch(Exception ex)
                {
                    ExceptionManager.Publish( ex );
                }
            }
            
            // Return array
            return (FileInfo[]) tools.ToArray(typeof(FileInfo));
        }

        /// <summary>
        /// Finds to if there is an <see cref="IToolsContainer"/> in the parent chain of the given
        /// <b>UserControl</b>.
        /// </summary>
        /// <remarks>
        /// Tools are hosted by <b>UserControls</b>, which can be conveniently dropped
        /// on WindowsForms designer surfaces.  This method is used to find the container
        /// hosting those UserControls.
        /// <para>
        /// This method most commonly used by <see cref="ToolAreaClicked(UserControl tool)"/>,
        /// which is called by Tools when they are clicked.
        /// </para>
        /// <para>
        /// Note: the parent chain search is depth-first, and will only examine the first of any
        /// UserControls/<b>IToolsContainers</b> found.
        /// </para>
        /// </remarks>
        private static IToolsContainer GetToolsContainer(UserControl tool)
        {
            // Set up search pointer and limbo variable
            Control parent;
            IToolsContainer container;

            // Walk the parent chain
            for (parent = tool.Parent; parent != null; parent = parent.Parent)
            {

                container = parent as IToolsContainer;
                if (container != null)
                {
                    return container;
                }
            }

            return null;
        }

        #endregion

        #region Other Public Functions


        /// <summary>
        /// Delegate clients can call if they wish to force the container of the given 
        /// <paramref name="tool"/> to be activated. (Displayed in front of the other
        /// <b>Tools</b>)
        /// </summary>
        public static void ToolAreaClicked(UserControl tool)
        {

            IToolsContainer container = GetToolsContainer(tool);

            if (container != null)
            {
                container.ActivateTool((ITool) tool);
            }
        }
        /// <summary>
        /// Retrieves all of the currently loaded tool objects.  Used by the <see cref="ItemManager">ItemManager</see> to "broadcast" INode events to all of the loaded tools.
        /// </summary>
        public static ITool[] GetTools()
        {
            return (ITool[]) toolCollection.ToArray(typeof(ITool));
        }


        /// <summary>
        /// Clients can subscribe to this event to receive notification whenever
        /// a <see cref="ITool"/> is added to the UI at initialization.
        /// </summary>
        /// <remarks>
        /// Useful if a client needs to dynamically customize the display of a <see cref="ITool"/>.
        /// (For example if a <b>Client</b> wishes to force all <b>Tools</b> of a certain type to
        /// be initially be hidden).  In this case a <b></b> would call 
        /// <see cref="IToolsContainer.HideTool(string)"/>
        /// </remarks>
        public static event ToolAddedEventHandler ToolAdded;

        /// <summary>
        /// Trigger for all the <see cref="ToolAdded"/> subscribers
        /// </summary>
        /// <param name="e"></param>
        public static void RaiseToolAdded(ToolAddedEventArgs e)
        {
            if (ToolAdded != null)
            {
                ToolAdded( e );
            }
        }

        #endregion

        #region Message Handling

        /// <summary>
        /// Class used just to pass params via the event
        /// </summary>
        public class ToolAddedEventArgs : EventArgs
        {
            public readonly string toolName;
            public readonly string toolKey;

            public ToolAddedEventArgs(string toolName, string toolKey)
            {
                this.toolName = toolName;
                this.toolKey = toolKey;
            }
        }

        public delegate void ToolAddedEventHandler(ToolAddedEventArgs e);

        #endregion
    }
}
