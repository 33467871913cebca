/*
 * Finds plugin item types when the program starts and hands out UserControl instances of them,
 * keeping created instances in a pool for reuse. The static constructor takes each configured path
 * relative to the application's startup folder and loads that assembly. It registers each exported
 * type that implements IPluginItem, derives directly from UserControl and carries a Guid
 * attribute, as an ItemTypeInfo keyed by that Guid. The lookup methods scan this registry by Guid,
 * class name or pretty name. GetReusablePlugin returns an idle pooled instance of the requested
 * type or creates a new one, and ReleaseReusablePlugin resets an instance and marks it idle again.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.ApplicationBlocks.ExceptionManagement;
using SeldeTia.AppSettings;
using SeldeTia.InvalidItem;
using SeldeTia.SharedTypes;

namespace SeldeTia.PluginManager
{
	public static class PluginManager
	{
		/// <summary>
		/// Holds any object a caller sets; nothing in this class reads it.
		/// </summary>
		static public object Tag
		{
			get { return _Tag; }
			set { _Tag = value; }
		}
		static private object _Tag = null;
		static private ResourceManager ResourceManager;
        /// <summary>
        /// Filled only by AddPluginsToList while the static constructor runs. ItemTypes copies it
        /// into a new array on every get, so each lookup below pays for that copy and callers
        /// cannot change the list.
        /// </summary>
        static private ArrayList _ItemTypesList = new ArrayList();
        static public  ItemTypeInfo[] ItemTypes
        {
			get { return (ItemTypeInfo[])_ItemTypesList.ToArray(typeof(ItemTypeInfo));}
        }

		/// <summary>
		/// Gives one name per registered type, in registration order. Each Guid is turned back into
		/// a name through PrettyNameFromItemType, so two types sharing a Guid would both show the
		/// first type's name.
		/// </summary>
		static public string[] ItemTypeNames
		{
			get 
			{
				ArrayList prettyNames = new ArrayList();
				foreach(ItemTypeInfo itemTypeInfo in ItemTypes)
				{
					prettyNames.Add(PrettyNameFromItemType(itemTypeInfo._ItemType));
				}

				return (string[]) prettyNames.ToArray(typeof(string));
			}
		}

		/// <summary>
		/// Pool entries are never removed, so for each type the pool grows to the largest number of
		/// instances checked out at the same time.
		/// </summary>
		static private ArrayList _ReusablePlugins = new ArrayList();
		/// <summary>
		/// Returned by PrettyNameFromItemType and DescriptionFromItemType for a Guid that is not
		/// registered.
		/// </summary>
		static string _LocallyUnknownPlugin = "Locally unknown plugin";
		static public string LocallyUnknownPlugin { get { return _LocallyUnknownPlugin; } }

		/// <summary>
		/// Runs once, on first use of any member. A null or empty path list leaves the registry
		/// empty. In the loop a null result from one step makes the next step return early, so a
		/// missing or unloadable file adds nothing.
		/// </summary>
		static PluginManager()
		{
			ResourceManager = new ResourceManager(
				typeof(PluginManager).Namespace + ".Resources", 
				typeof(PluginManager).Assembly);            

			// get plugins
			FileInfo[] pluginFiles = GetPluginCandidateFiles();
			if(pluginFiles == null || pluginFiles.Length == 0) 
				return;

            foreach(FileInfo fi in pluginFiles)
            {
				Assembly pluginAssembly = GetPluginCandidateAssembly(fi);
				Type[] types = GetPluginCandidateTypes(pluginAssembly);
				AddPluginsToList(types, pluginAssembly, fi.FullName);
            }
		}

		/// <summary>
		/// Returns null for a missing file. Load errors are published and also give null, so one
		/// bad plugin does not stop the scan.
		/// </summary>
		static Assembly GetPluginCandidateAssembly(FileInfo fi)
		{
			if(fi == null || File.Exists(fi.FullName) == false)
				return null;

			Assembly assembly = null;
			try
			{
				assembly = Assembly.LoadFrom(fi.FullName);
			}
			catch(Exception ex)
			{
				ExceptionManager.Publish(ex);
			}

			return assembly;
		}

		/// <summary>
		/// Every type in one assembly gets that assembly's Product, Version, Description and
		/// Company. So if one assembly holds two plugin classes, both get the same pretty name.
		/// </summary>
		static void AddPluginsToList(Type[] types, Assembly pluginAssembly, string fileName)
		{
			if(types == null || types.Length == 0 || pluginAssembly == null)
				return;

			AssemblyInfo info = new AssemblyInfo(pluginAssembly);
			string prettyName = info.Product;
			string version = info.Version;
			string description = info.Description;
			string company = info.Company;

			foreach(Type type in types)
			{
				// Matches the interface by its simple name, so an interface called IPluginItem in
				// any namespace counts.
				if(type.GetInterface("IPluginItem") != null)
				{
					// Checks only the immediate base type, so a class derived from a subclass of
					// UserControl takes the else branch.
					if(type.BaseType == typeof(System.Windows.Forms.UserControl))
					{
						var theAttribute = Attribute.GetCustomAttribute(type, typeof(System.Runtime.InteropServices.GuidAttribute));
						if(theAttribute == null)
						{
							ExceptionManager.Publish(new TypeLoadException(type.ToString() + " implements IPluginItem but has no Guid attribute"));
							continue;
						}
						// The string in the Guid attribute becomes the item type key that every
						// lookup and the pool use.
						Guid itemGuid = new Guid(((GuidAttribute)theAttribute).Value);
						ItemTypeInfo itemTypeInfo = new ItemTypeInfo(itemGuid, type, version, fileName, prettyName);
						itemTypeInfo._Company = company;
						itemTypeInfo._Description = description;

						_ItemTypesList.Add(itemTypeInfo);
					}
					else
					{
						ExceptionManager.Publish(new TypeLoadException(type.BaseType.ToString() + " implements IPluginItem but is not derived from UserControl"));
					}
				}
			}
		}
		
		/// <summary>
		/// GetExportedTypes returns only public types. On a file or type load error the error is
		/// published and null is returned, so that assembly contributes no types.
		/// </summary>
		static Type[] GetPluginCandidateTypes(Assembly pluginAssembly)
		{
			if(pluginAssembly == null)
				return null;

			Type[] exportedTypes = null;
			try
			{
				exportedTypes = pluginAssembly.GetExportedTypes();
			}
			catch(FileNotFoundException ex)
			{
				ExceptionManager.Publish(ex);
			}
			catch(FileLoadException ex)
			{
				ExceptionManager.Publish(ex);
			}
			catch(TypeLoadException ex)
			{
				ExceptionManager.Publish(ex);
			}
			return exportedTypes;
		}

        /// <summary>
        /// Path.Combine returns the configured path unchanged when it is absolute. A path that
        /// FileInfo rejects is published and skipped. Whether the file exists is checked later, in
        /// GetPluginCandidateAssembly.
        /// </summary>
        static FileInfo[] GetPluginCandidateFiles()
		{
			string[] pluginPaths = SettingsManager.PluginPaths;
			if(pluginPaths == null || pluginPaths.Length == 0)
				return null;

			ArrayList plugInFiles = new ArrayList();
			foreach(string relativePath in pluginPaths)
			{
				try
                {
					FileInfo fi = new FileInfo(Path.Combine(Application.StartupPath, relativePath));
					plugInFiles.Add(fi);
				}
				catch(Exception ex)
				{
					ExceptionManager.Publish(ex);
				}
			}
			return (FileInfo[])plugInFiles.ToArray(typeof(FileInfo));
		}

		/// <summary>
		/// Returns null when the created control does not implement IPluginItem.
		/// </summary>
		static SeldeTia.SharedTypes.IPluginItem PluginItemFromItemType(ItemInfo iinfo)
		{
			UserControl ctrl = UserControlFromItemType(iinfo);
			return ctrl as IPluginItem;
		}

		/// <summary>
		/// Creates the control from the assembly path and full type name stored in the registry.
		/// For an unregistered Guid the type is null, so reading FullName throws inside the try and
		/// the catch block handles it.
		/// </summary>
		static UserControl UserControlFromItemType(ItemInfo iinfo)
		{
			var domain = AppDomain.CurrentDomain;
			var assemblyName = FileNameFromItemType(iinfo.ItemType);
			var typeName = TypeFromItemType(iinfo.ItemType);
			UserControl ctrl = null;
			IPluginItem plugIn = null;
			try
			{
				object handle = domain.CreateInstanceFromAndUnwrap(assemblyName, typeName.FullName);
				ctrl = handle as UserControl;
				plugIn = ctrl as IPluginItem;
				if(plugIn != null)
				{
					// ItemInfo is assigned before Init, so Init can already read it.
					plugIn.ItemInfo = iinfo;
					plugIn.Init();
				}
			}
			catch(Exception ex)
			{
				string innerMessage = string.Empty;
				if (ex.InnerException != null)
					innerMessage = ex.InnerException.Message;

				string message =
					ex.Message +
					Environment.NewLine +
					innerMessage +
					Environment.NewLine +
					PrettyNameFromItemType(iinfo.ItemType) +
					Environment.NewLine +
					"(" + iinfo.ItemType.ToString() + ")";

				// On failure an InvalidItem control holding the message takes the plugin's place.
				// The caller's iinfo is changed: its ItemType becomes the Guid registered for a
				// class named "InvalidItem", or Guid.Empty if there is none.
				plugIn = new InvalidItem.InvalidItem(typeName, message);
				iinfo.ItemType = ItemTypeFromTypeName(typeof(InvalidItem.InvalidItem).Name);
				plugIn.ItemInfo = iinfo;
				ctrl = plugIn as UserControl;
				ExceptionManager.Publish(ex);
			}
			return ctrl;
		}

		/// <summary>
		/// Pairs a created instance with the item type Guid it is pooled under and a flag for
		/// whether it is checked out.
		/// </summary>
		class ReusablePlugin
		{
			public IPluginItem _Plugin;
			public Guid _Guid;
			public bool _IsInUse = false;

			public ReusablePlugin(IPluginItem plugIn, Guid guid, bool isInUse)
			{
				_Plugin = plugIn;
				_Guid = guid;
				_IsInUse = isInUse;
			}
		}

		static void AddReusablePlugin(IPluginItem plugIn, Guid guid, bool isInUse)
		{
			ReusablePlugin reusablePlugin = new ReusablePlugin(plugIn, guid, isInUse);
			_ReusablePlugins.Add(reusablePlugin);
		}

		/// <summary>
		/// Finds the type whose class name is exactly "DefaultItem". Like all lookups here it
		/// returns the first match in registration order, and Guid.Empty when nothing matches.
		/// </summary>
		static public Guid GetDefaultItemGuid()
		{
			foreach(var type in PluginManager.ItemTypes)
			{
				if(type != null && type._TypeName == "DefaultItem")
					return type._ItemType;
			}
			return Guid.Empty;
		}

		static public ItemTypeInfo ItemTypeInfoFromItemType(Guid guid)
		{
			foreach(var type in PluginManager.ItemTypes)
			{
				if(type != null && type._ItemType == guid)
					return type;
			}
			return null;
		}

		static public Guid ItemTypeFromPrettyName(string itemName)
		{
			foreach(var type in PluginManager.ItemTypes)
			{
				if(type != null && type._PrettyName == itemName)
					return type._ItemType;
			}
			return Guid.Empty;
		}

		static public Guid ItemTypeFromTypeName(string typeName)
		{
			foreach(var type in PluginManager.ItemTypes)
			{
				if(type != null && type._TypeName == typeName)
					return type._ItemType;
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Returns null for an unregistered Guid.
		/// </summary>
		static public System.Type TypeFromItemType(Guid guid)
		{
			var itemTypeInfo = PluginManager.ItemTypeInfoFromItemType(guid);
			if(null != itemTypeInfo)
				return itemTypeInfo._type;
			return null;
		}

		static public string PrettyNameFromItemType(Guid guid)
		{
			foreach(var type in PluginManager.ItemTypes)
			{
				if(type != null && type._ItemType == guid)
					return type._PrettyName;
			}
			return _LocallyUnknownPlugin;
		}

		static public string DescriptionFromItemType(Guid guid)
		{
			foreach(var type in PluginManager.ItemTypes)
			{
				if(type != null && type._ItemType == guid)
					return type._Description;
			}
			return _LocallyUnknownPlugin;
		}

		static public string TypeNameFromItemType(Guid guid)
		{
			foreach(var type in PluginManager.ItemTypes)
			{
				if(type != null && type._ItemType == guid)
					return type._TypeName;
			}
			return string.Empty;
		}

		/// <summary>
		/// This is the full path the assembly was loaded from, which UserControlFromItemType passes
		/// to CreateInstanceFromAndUnwrap.
		/// </summary>
		static public string FileNameFromItemType(Guid guid)
		{
			foreach(var type in PluginManager.ItemTypes)
			{
				if(type != null && type._ItemType == guid)
					return type._FileName;
			}
			return string.Empty;
		}

		/// <summary>
		/// Scans the pool in insertion order for the first idle entry with the same Guid. A reused
		/// instance gets the new ItemInfo but Init is not called again; Init runs only when an
		/// instance is first created.
		/// </summary>
		static public IPluginItem GetReusablePlugin(ItemInfo iinfo)
		{
			foreach(ReusablePlugin reusablePlugin in _ReusablePlugins)
			{
				if(reusablePlugin != null)
				{
					if(reusablePlugin._Guid == iinfo.ItemType)
					{
						if(reusablePlugin._IsInUse == false)
						{
							reusablePlugin._IsInUse = true;
							reusablePlugin._Plugin.ItemInfo = iinfo;
							return reusablePlugin._Plugin;
						}
					}
				}
			}
			// A new instance enters the pool already marked in use. Because creation may have
			// rewritten iinfo.ItemType, a failed creation is pooled under the InvalidItem Guid and
			// not under the requested one.
			IPluginItem plugIn = PluginItemFromItemType(iinfo);
			if(plugIn != null)
				AddReusablePlugin(plugIn, iinfo.ItemType, true);

			return plugIn;
		}

		/// <summary>
		/// Compares by reference, so an instance that did not come from the pool is left alone.
		/// Clearing ItemInfo means the next GetReusablePlugin call must supply a new one.
		/// </summary>
		static public void ReleaseReusablePlugin(IPluginItem pluginToRelease)
		{
            foreach(ReusablePlugin reusablePlugin in _ReusablePlugins)
            {
				if(reusablePlugin._Plugin == pluginToRelease)
				{
					reusablePlugin._Plugin.Reset();
					reusablePlugin._Plugin.NeedToSaveItemToJournal = false;
					reusablePlugin._Plugin.ItemInfo = null;
					reusablePlugin._IsInUse = false;
				}
            }
		}
	}

	/// <summary>
	/// Reads assembly-level attributes once. Each property returns the first matching attribute's
	/// value, or "" if there is none.
	/// </summary>
	public class AssemblyInfo
	{
		private object[] _AssemblyAttributes;
		private Assembly _Assembly;

		public AssemblyInfo(Assembly PluginAssembly)
		{
			_AssemblyAttributes = PluginAssembly.GetCustomAttributes(false);
			_Assembly = PluginAssembly;
		}

		public string Description
		{
			get
			{
				foreach(object attribute in _AssemblyAttributes)
				{
					if(attribute is AssemblyDescriptionAttribute == true)
						return ((AssemblyDescriptionAttribute) attribute).Description;
				}
				return "";
			}
		}


		public string Company
		{
			get
			{
				foreach(object attribute in _AssemblyAttributes)
				{
					if(attribute is AssemblyCompanyAttribute == true)
						return ((AssemblyCompanyAttribute) attribute).Company;
				}
				return "";
			}
		}


		public string Product
		{
			get
			{
				foreach(object attribute in _AssemblyAttributes)
				{
					if(attribute is AssemblyProductAttribute == true)
						return ((AssemblyProductAttribute) attribute).Product;
				}
				return "";
			}
		}

		public string Version
		{
			get
			{
				foreach(object attribute in _AssemblyAttributes)
				{
					if(attribute is AssemblyVersionAttribute == true)
						return ((AssemblyVersionAttribute) attribute).Version;
				}
				// The compiler keeps AssemblyVersion in the assembly's name, not as an attribute.
				return _Assembly.GetName().Version.ToString();
			}
		}
	}

    /// <summary>
    /// Describes one registered plugin class. _TypeName is the short class name that the name
    /// lookups compare. ToString returns the product name, so formatting an instance shows that
    /// name.
    /// </summary>
    public sealed class ItemTypeInfo
    {
		public  System.Guid _ItemType = Guid.Empty;
        public  System.Type _type = null;
		public  string      _FileName = "";
		public  string      _TypeName = "";
        public  string      _Version = "";
        public string _PrettyName = "";
        public  string	   _Description = "";
        public  string	   _Company = "";

        public ItemTypeInfo(System.Guid guid, System.Type type, string version, string fileName, string prettyName)
        {
			_ItemType = guid;
            _type     = type; 
			_TypeName = type.Name;
            _Version  = version;
			_FileName = fileName;
			_PrettyName = prettyName;
        }


		public override string ToString()
		{
			return _PrettyName;
		}
	}
}
