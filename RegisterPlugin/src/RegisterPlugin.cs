/*
 * Registers a plugin or tool with a host application at setup time by editing the host's XML
 * config file, and undoes that on uninstall. Install and Uninstall follow the same path:
 * SetAttributeKey picks the appSettings key from the "Type" parameter, GetConfigPath finds the
 * config file through current-user registry values, and the loaded document is then changed in two
 * places. The first is the privatePath list under runtime/assemblyBinding/probing, which gets the
 * plugin folder relative to the product folder. The second is an appSettings add entry whose value
 * is a semicolon-separated list of full dll paths. SetAttributeKey must run before the appSettings
 * edits, because they match on _AttributeKey.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.Win32;
using System.ComponentModel;
using System.Xml;
using System.Windows.Forms;
using System.Configuration;
using System.Configuration.Install;

namespace RegisterPlugin
{
    [RunInstaller(true)]
    public partial class RegisterPlugin : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Used both in the registry subkey and as the path segment that DeterminePluginSubFolder
        /// looks for in the plugin folder path.
        /// </summary>
        private const string _ProductName = "callazo.4.life";
        private const string _RegistrySubKey = @"Software\NorviRix\" + _ProductName;
        /// <summary>
        /// Possible values of _AttributeKey, chosen by SetAttributeKey from the "Type" parameter.
        /// </summary>
        private const string _PluginPathsAttributeKey = "pluginPaths";
        private const string _ToolPathsAttributeKey = "toolPaths";

        /// <summary>
        /// Stays empty if Type is neither "plugin" nor "tool"; in that case GetPluginAssemblyName
        /// also returns empty, so the appSettings methods return before using this key.
        /// </summary>
        private string _AttributeKey = string.Empty;

        public RegisterPlugin()
        {
            InitializeComponent();
        }

        //This function is executed during the install
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand)]
        public override void Install(System.Collections.IDictionary savedState)
        {
            base.Install(savedState);
            SetAttributeKey();

            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities referenced by
                // the config file.
                doc.XmlResolver = null;
                string hostConfigPath = GetConfigPath();
                string pluginAssemblyPath = GetPluginAssemblyPath();

                // A missing or malformed config file throws here and is handled by the catch
                // below.
                doc.Load(hostConfigPath);
                InstallHostConfigPrivatePath(doc, pluginAssemblyPath);
                InstallHostConfigPluginList(doc, pluginAssemblyPath);

                // The document is saved only after both edits succeed, so an exception in either
                // edit leaves the file on disk unchanged.
                doc.Save(hostConfigPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                // Rethrowing after the message lets the installer framework see the failure
                // instead of treating the install as complete.
                throw;
            }
        }

        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            base.Uninstall(savedState);
            SetAttributeKey();

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                string hostConfigPath = GetConfigPath();
                string pluginAssemblyPath = GetPluginAssemblyPath();

                doc.Load(hostConfigPath);
                UnInstallHostConfigPrivatePath(doc, pluginAssemblyPath);
                UnInstallHostConfigPluginList(doc, pluginAssemblyPath);

                // remove all files, so that callazo.4.life doesn't attempt to load any orphaned plugins or tools
                doc.Save(hostConfigPath);
                // The folder deleted is the one holding this installer assembly and the plugin
                // dll. The config is saved first, so it no longer points at these files even if
                // the delete fails.
                try
                {
                    Directory.Delete(pluginAssemblyPath, true);
                }
                catch
                {
                    // for whatever reason we can't delete the files, let's not stop the uninstall processi from continuing
                    // nothing we can do about, you'll just have to delete them yourself manually
                }
            }
            catch (Exception ex)
            {
                // Unlike Install, the error is not rethrown, so the uninstall finishes even if the
                // config could not be edited.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }


        #region assembly xml config file installation methods

        private void InstallHostConfigPrivatePath(XmlDocument doc, string pluginAssemblyPath)
        {
            XmlNode assemblyBindingNode = GetAssemblyBindingNode(doc);
            InstallPrivatePathAttribute(doc, assemblyBindingNode, pluginAssemblyPath);
        }

        private void UnInstallHostConfigPrivatePath(XmlDocument doc, string pluginAssemblyPath)
        {
            XmlNode assemblyBindingNode = GetAssemblyBindingNode(doc);
            UnInstallPrivatePathAttribute(doc, assemblyBindingNode, pluginAssemblyPath);
        }

        private void InstallHostConfigPluginList(XmlDocument doc, string pluginAssemblyPath)
        {
            XmlNode appSettingsNode = GetAppSettingsNode(doc);
            InstallAppSettingsNode(doc, appSettingsNode, pluginAssemblyPath);
        }

        private void UnInstallHostConfigPluginList(XmlDocument doc, string pluginAssemblyPath)
        {
            XmlNode appSettingsNode = GetAppSettingsNode(doc);
            UnInstallAppSettingsNode(doc, appSettingsNode, pluginAssemblyPath);
        }

        /// <summary>
        /// Finds an add element whose key equals _AttributeKey and appends the full dll path to its
        /// value with a ';' separator. For example, "C:\a\x.plugin.dll" plus "C:\b\y.plugin.dll"
        /// becomes "C:\a\x.plugin.dll;C:\b\y.plugin.dll". If no matching add element with a value
        /// attribute exists, a new add element holding only this path is appended.
        /// </summary>
        private void InstallAppSettingsNode(XmlDocument doc, XmlNode appSettingsNode, string pluginAssemblyPath)
        {
            string pluginAssemblyName = GetPluginAssemblyName();

            if (string.IsNullOrEmpty(pluginAssemblyName))
            {
                return;
            }

            foreach (XmlNode node in appSettingsNode.ChildNodes)
            {
                if (node.Name == "add")
                {
                    XmlAttributeCollection attributes = node.Attributes;

                    foreach (XmlAttribute att in attributes)
                    {
                        if (att.Name == "key" && att.Value == _AttributeKey)
                        {
                            foreach (XmlAttribute att2 in attributes)
                            {
                                if (att2.Name == "value")
                                {
                                    string fullPluginPath = Path.Combine(pluginAssemblyPath, pluginAssemblyName);

                                    // This is a substring test on the whole list, so a path that
                                    // is already present is not added again.
                                    if (att2.Value.Contains(fullPluginPath))
                                    {
                                        return;
                                    }

                                    string separator = string.Empty;

                                    // No separator is used when the list is empty, so the result
                                    // never starts with ';'.
                                    if (!string.IsNullOrEmpty(att2.Value))
                                    {
                                        separator = ";";
                                    }

                                    separator += fullPluginPath;

                                    att2.Value = att2.Value + separator;

                                    return;
                                }
                            }
                        }
                    }
                }
            }

            XmlElement newNode = doc.CreateElement("add");

            XmlAttribute attrKey = doc.CreateAttribute("key");
            XmlAttribute attrValue = doc.CreateAttribute("value");

            attrKey.Value = _AttributeKey;
            attrValue.Value = Path.Combine(pluginAssemblyPath, pluginAssemblyName);

            newNode.SetAttributeNode(attrKey);
            newNode.SetAttributeNode(attrValue);

            appSettingsNode.AppendChild(newNode);
        }

        /// <summary>
        /// Removes the first occurrence of the full dll path from every add element keyed by
        /// _AttributeKey, together with one adjacent ';'. For example, removing B from "A;B;C"
        /// finds it at index 2 and drops "B;" to give "A;C". Removing C finds it at 4 with nothing
        /// after it, so the preceding ';' is taken and the result is "A;B". The add element itself
        /// stays, even when its value becomes empty.
        /// </summary>
        private void UnInstallAppSettingsNode(XmlDocument doc, XmlNode appSettingsNode, string pluginAssemblyPath)
        {
            string pluginAssemblyName = GetPluginAssemblyName();

            if (string.IsNullOrEmpty(pluginAssemblyName))
            {
                return;
            }

            foreach (XmlNode node in appSettingsNode.ChildNodes)
            {
                if (node.Name == "add")
                {
                    XmlAttributeCollection attributes = node.Attributes;

                    foreach (XmlAttribute att in attributes)
                    {
                        if (att.Name == "key" && att.Value == _AttributeKey)
                        {
                            foreach (XmlAttribute att2 in attributes)
                            {
                                if (att2.Name == "value")
                                {
                                    string fullPluginPath = Path.Combine(pluginAssemblyPath, pluginAssemblyName);
                                    int startIndex = att2.Value.IndexOf(fullPluginPath);

                                    if (startIndex < 0)
                                    {
                                        // path not found, so we have nothing to do here
                                        return;
                                    }

                                    int length = fullPluginPath.Length;

                                    // The separator after the entry is preferred. The one before
                                    // it is used only when the entry is last in the list.
                                    if (att2.Value.Length > startIndex + length
                                        && att2.Value[startIndex + length] == ';')
                                    {
                                        length++;
                                    }
                                    else if (startIndex > 0
                                        && att2.Value[startIndex - 1] == ';')
                                    {
                                        length++;
                                        startIndex--;
                                    }

                                    att2.Value = att2.Value.Remove(startIndex, length);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks configuration, then appSettings, by direct children only. Without a break, the
        /// last matching child wins. Returns null when either level is missing.
        /// </summary>
        private XmlNode GetAppSettingsNode(XmlDocument doc)
        {
            XmlNode config = null;

            foreach (XmlNode node in doc.ChildNodes)
            {
                if (node.Name == "configuration")
                {
                    config = node;
                }
            }

            if (config == null)
            {
                return null;
            }

            XmlNode appSettings = null;

            foreach (XmlNode node in config.ChildNodes)
            {
                if (node.Name == "appSettings")
                {
                    appSettings = node;
                }
            }

            if (appSettings == null)
            {
                return null;
            }

            return appSettings;
        }

        /// <summary>
        /// Walks configuration, runtime and assemblyBinding the same way, keeping the last match at
        /// each level and returning null if any level is missing.
        /// </summary>
        private XmlNode GetAssemblyBindingNode(XmlDocument doc)
        {
            XmlNode config = null;

            foreach (XmlNode node in doc.ChildNodes)
            {
                if (node.Name == "configuration")
                {
                    config = node;
                }
            }

            if (config == null)
            {
                return null;
            }

            XmlNode runtime = null;

            foreach (XmlNode node in config.ChildNodes)
            {
                if (node.Name == "runtime")
                {
                    runtime = node;
                }
            }

            if (runtime == null)
            {
                return null;
            }

            XmlNode assemblyBindingNode = null;

            foreach (XmlNode node in runtime.ChildNodes)
            {
                if (node.Name == "assemblyBinding")
                {
                    assemblyBindingNode = node;
                }
            }

            if (assemblyBindingNode == null)
            {
                return null;
            }

            return assemblyBindingNode;
        }

        /// <summary>
        /// Appends the plugin subfolder to a semicolon-separated privatePath list unless it is
        /// already an exact entry. For example, "bin" becomes "bin;Plugins\Foo", and "bin;" becomes
        /// "bin;Plugins\Foo" without doubling the ';'. A null or empty list yields just the
        /// subfolder. If no subfolder can be worked out, the list is returned unchanged.
        /// </summary>
        private string NewPrivatePath(string oldPath)
        {
            if (oldPath == null)
            {
                oldPath = string.Empty;
            }

            string pluginAssemblyPath = GetPluginAssemblyPath();

            if (string.IsNullOrEmpty(pluginAssemblyPath))
            {
                return oldPath;
            }

            string pluginSubFolder = DeterminePluginSubFolder(pluginAssemblyPath);

            if (string.IsNullOrEmpty(pluginSubFolder))
            {
                return oldPath;
            }

            if (Array.IndexOf(oldPath.Split(';'), pluginSubFolder) >= 0)
            {
                return oldPath;
            }

            string separator = string.Empty;

            if (!string.IsNullOrEmpty(oldPath)
                && oldPath[oldPath.Length - 1] != ';')
            {
                separator = ";";
            }

            separator += pluginSubFolder;

            return oldPath + separator;
        }

        /// <summary>
        /// Splits the path on both slash kinds and finds the first segment equal to the product
        /// name. The segments after it are joined with Path.Combine. For example, "C:\Program
        /// Files\Vendor\&lt;product&gt;\Plugins\Foo" gives "Plugins\Foo". Returns empty if the
        /// product segment is absent or is the last segment.
        /// </summary>
        private string DeterminePluginSubFolder(string thisPluginPath)
        {
            string[] pluginPathParts = thisPluginPath.Split(new string[] { "\\", "/" }, StringSplitOptions.None);

            if (pluginPathParts == null
                || pluginPathParts.Length < 1)
            {
                return string.Empty;
            }

            int productIndex = -1;

            for (int i = 0; i < pluginPathParts.Length; i++)
            {
                if (pluginPathParts[i] == _ProductName)
                {
                    productIndex = i;
                    break;
                }
            }

            if (productIndex < 0)
            {
                return string.Empty;
            }

            if (productIndex == pluginPathParts.Length - 1)
            {
                return string.Empty;
            }

            string pluginSubFolder = string.Empty;

            // Starting from an empty string, Path.Combine returns the first part unchanged, so the
            // result has no leading separator.
            for (int i = productIndex + 1; i < pluginPathParts.Length; i++)
            {
                pluginSubFolder = Path.Combine(pluginSubFolder, pluginPathParts[i]);
            }

            pluginSubFolder.TrimStart(new char[] { '\\' });

            return pluginSubFolder;
        }

        /// <summary>
        /// Uses the first probing element under assemblyBinding. If that element has a privatePath,
        /// the subfolder is appended through NewPrivatePath. If it has no privatePath, the
        /// attribute is added holding only the subfolder. If there is no probing element, a new one
        /// is created. Nothing happens when the plugin path or assemblyBinding node is missing.
        /// </summary>
        private void InstallPrivatePathAttribute(XmlDocument doc, XmlNode assemblyBindingNode, string pluginAssemblyPath)
        {
            if (string.IsNullOrEmpty(pluginAssemblyPath))
            {
                return;
            }

            string pluginSubFolder = DeterminePluginSubFolder(pluginAssemblyPath);
            XmlElement probingNode = null;
            XmlAttribute privatePathAttr = null;

            if (assemblyBindingNode == null)
            {
                return;
            }

            foreach (XmlNode node in assemblyBindingNode.ChildNodes)
            {
                if (node.Name == "probing")
                {
                    probingNode = (XmlElement)node;
                    XmlAttributeCollection attributes = probingNode.Attributes;

                    foreach (XmlAttribute attribute in attributes)
                    {
                        if (attribute.Name == "privatePath")
                        {
                            // The value is split on ';' so only a whole entry counts as present. A
                            // subfolder that only matches part of a longer entry does not.
                            if (Array.IndexOf(attribute.Value.Split(';'), pluginSubFolder) >= 0)
                            {
                                return;
                            }

                            attribute.Value = NewPrivatePath(attribute.Value);

                            return;
                        }
                    }

                    privatePathAttr = doc.CreateAttribute("privatePath");
                    privatePathAttr.Value = pluginSubFolder;

                    probingNode.SetAttributeNode(privatePathAttr);

                    return;
                }
            }

            XmlElement newNode = doc.CreateElement("probing");
            privatePathAttr = doc.CreateAttribute("privatePath");
            privatePathAttr.Value = pluginSubFolder;

            newNode.SetAttributeNode(privatePathAttr);
            assemblyBindingNode.AppendChild(newNode);
        }

        /// <summary>
        /// Removes the plugin subfolder from the privatePath of every probing element, along with
        /// one adjacent ';', using the same separator rule as UnInstallAppSettingsNode.
        /// </summary>
        private void UnInstallPrivatePathAttribute(XmlDocument doc, XmlNode assemblyBindingNode, string pluginAssemblyPath)
        {
            if (assemblyBindingNode == null)
            {
                return;
            }

            foreach (XmlNode node in assemblyBindingNode.ChildNodes)
            {
                if (node.Name == "probing")
                {
                    XmlAttributeCollection attributes = node.Attributes;

                    foreach (XmlAttribute attribute in attributes)
                    {
                        if (attribute.Name == "privatePath")
                        {
                            string pluginSubFolder = DeterminePluginSubFolder(pluginAssemblyPath);
                            // Wrapping both strings in ';' makes only whole entries match, so
                            // "Plugins\Foo" is not found inside "Plugins\FooBar". The match starts
                            // at the ';' before the entry, and the padding shifts positions by
                            // one, so the index found equals the entry's start in the unpadded
                            // value. For example, "bin;Plugins\Foo" pads to ";bin;Plugins\Foo;"
                            // and gives index 4. The preceding ';' at 3 then joins the removal,
                            // which leaves "bin".
                            int startIndex = (";" + attribute.Value + ";").IndexOf(";" + pluginSubFolder + ";");

                            if (startIndex < 0)
                            {
                                // path not found, so we have nothing to do here
                                return;
                            }

                            int length = pluginSubFolder.Length;

                            if (attribute.Value.Length > startIndex + length
                                && attribute.Value[startIndex + length] == ';')
                            {
                                length++;
                            }
                            else if (startIndex > 0
                                && attribute.Value[startIndex - 1] == ';')
                            {
                                length++;
                                startIndex--;
                            }

                            attribute.Value = attribute.Value.Remove(startIndex, length);
                        }
                    }
                }
            }
        }

        #endregion assembly xml config file installation methods


        #region plugin helpers

        private string GetPluginAssemblyPath()
        {
            // The installer framework's "assemblypath" parameter is the full path of this
            // installer assembly. Its directory is treated as the plugin folder.
            return Path.GetDirectoryName(Context.Parameters["assemblypath"]);
        }

        // this assumes that there is only one file in the assembly dir ending in with a file
        // extension of ".plugin.dll" or ".tool.dll", depending on the install type passed in
        private string GetPluginAssemblyName()
        {
            // The Type check is case-sensitive. When there are several matching files, the first
            // one GetFiles returns is used.
            string assemblyDir = GetPluginAssemblyPath();
            DirectoryInfo di = new DirectoryInfo(assemblyDir);

            string installType = Context.Parameters["Type"];
            if (installType != "tool" && installType != "plugin")
            {
                MessageBox.Show("Invalid type (" + installType + "): Must be plugin or tool.");
                // An empty name makes both appSettings methods return without touching the config.
                return string.Empty;
            }

            string filePattern = "*." + installType + ".dll";
            FileInfo[] pluginFiles = di.GetFiles(filePattern);

            if (pluginFiles.Length == 0)
            {
                MessageBox.Show(
                    "No " + filePattern + " file found. This plugin or tool will not work with callazo.4.life.");

                return string.Empty;
            }

            if (pluginFiles.Length > 1)
            {
                MessageBox.Show(
                    "More than one " + filePattern + " file found. Only " +
                    pluginFiles[0].Name + " will be registered with callazo.4.life.");
            }

            return pluginFiles[0].Name;
        }

        #endregion plugin helpers


        #region callazo.4.life helpers

        /// <summary>
        /// Builds the config path as InstallDir joined with ExeName plus ".config". For example,
        /// ExeName "Host.exe" gives "Host.exe.config" inside InstallDir. A missing InstallDir value
        /// is null and makes Path.Combine throw.
        /// </summary>
        private string GetConfigPath()
        {
            RegistryKey key;
            string configFile = string.Empty;

            // a missing key or value throws to Install or Uninstall, which show the error
            key = Registry.CurrentUser.OpenSubKey(_RegistrySubKey);

            if (key == null)
            {
                throw new Exception("The registry key doesn't exist: " + Registry.CurrentUser.Name + @"\" + _RegistrySubKey);
            }

            string installDir = (string)key.GetValue("InstallDir");
            string configFileName = (string)key.GetValue("ExeName") + ".config";
            configFile = Path.Combine(installDir, configFileName);

            key.Close();

            return configFile;
        }

        /// <summary>
        /// If Type is neither value, _AttributeKey keeps whatever it held before, which is empty on
        /// a fresh instance.
        /// </summary>
        private void SetAttributeKey()
        {
            if (Context.Parameters["Type"] == "plugin")
            {
                _AttributeKey = _PluginPathsAttributeKey;
            }
            else if (Context.Parameters["Type"] == "tool")
            {
                _AttributeKey = _ToolPathsAttributeKey;
            }
        }

        #endregion callazo.4.life helpers
    }
}
