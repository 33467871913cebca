/*
 * An installer custom action that prepares the application's exe.config during an MSI install. On
 * a first install it renames the installed App.config template into place; when an exe.config
 * already exists, it carries retained values from it into the template and saves the result over
 * the existing file. InsertRetainableInfoFromExistingConfig reads the probing element, the
 * pluginPaths and toolPaths appSettings entries and the userSettings section from the old config,
 * then grafts them into the template. Probing and the two appSettings entries are replaced whole,
 * while user settings are merged by setting name. Problems are reported in message boxes instead
 * of failing the install.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace InstallAppConfigCustomAction
{
	[RunInstaller(true)]
	public class InstallAppConfig : Installer
	{
		/// <summary>
		/// Relative XPath of the settings element under userSettings whose children are merged one
		/// by one.
		/// </summary>
		private const string UserSettingsNode = "SeldeTia.Properties.Settings";
		private IContainer components;

		/// <summary>
		/// Public Constructor for InstallAppConfig.
		/// </summary>
		public InstallAppConfig()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Overriden Install method, called on MSI install.
		/// </summary>
		/// <param name="stateSaver">An IDictionary object used to
		/// save the state of your custom action.</param>
		public override void Install(IDictionary stateSaver)
		{
			// Make sure to always run the base install here. It's not run 
			// automatically.
			base.Install(stateSaver);
			string customActionDirectory;
			string existingAppConfig;
			string appConfigTemplate;
			// Both config files are expected in the directory of the assembly named by the
			// installer's "assemblypath" parameter.
			customActionDirectory = Path.GetDirectoryName(Context.Parameters["assemblypath"]);
			appConfigTemplate = Path.Combine(customActionDirectory, "App.config");
			FileInfo fileInfo = new FileInfo(appConfigTemplate);
			existingAppConfig = Path.Combine(customActionDirectory, "callazo.4.life.exe.config");
			// With no exe.config yet, nothing can be retained, so the template simply becomes the
			// config.
			if (!File.Exists(existingAppConfig))
			{
				if (File.Exists(appConfigTemplate))
				{
					// We're assuming it's the first install if App.config exists but not callazo.4.life.exe.config
					// This is because of a problem moving files in a laptop install scenario
					fileInfo.MoveTo(existingAppConfig);
				}
				else
				{
					MessageBox.Show("App.config file was not installed.", 
						"Missing file", MessageBoxButtons.OK);
				}
			}
			else
			{
				// Upgrade path: the template file stays on disk, and the merged result is written
				// to the existing config's path.
				InsertRetainableInfoFromExistingConfig(existingAppConfig, appConfigTemplate);
			}
		}

		public void InsertRetainableInfoFromExistingConfig(string existingAppConfig, string appConfigTemplate)
		{
			try
			{
				XmlDocument existingConfig = new XmlDocument();
				// With a null resolver, external DTDs and entities referenced by the config are
				// not fetched while loading.
				existingConfig.XmlResolver = null;
				existingConfig.Load(existingAppConfig);
				XmlNode existingPluginNode = GetAppSettingsNode(existingConfig, "pluginPaths");
				XmlNode existingToolNode = GetAppSettingsNode(existingConfig, "toolPaths");
				XmlNode existingProbingNode = GetNode(existingConfig, "probing");
				XmlNode existingUserSettings = GetNode(existingConfig, "userSettings");	
				XmlDocument templateConfig = new XmlDocument();
				templateConfig.XmlResolver = null;
				templateConfig.Load(appConfigTemplate);
				InsertExistingInfoInTemplate(templateConfig, existingProbingNode, existingPluginNode,
					existingToolNode, existingUserSettings);
				// An exception before this save, such as malformed XML, leaves the existing config
				// untouched and only shows the error.
				templateConfig.Save(existingAppConfig);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		private XmlNode GetUserSettings(XmlDocument doc)
		{
			return GetNode(doc, "userSettings");
		}

		private void InsertExistingInfoInTemplate(XmlDocument templateDoc, XmlNode existingProbingNode,
			XmlNode existingPluginNode, XmlNode existingToolNode, XmlNode existingUserSettings)
		{
			// ImportNode with deep copy gives the template document its own copy, because
			// ReplaceChild rejects nodes owned by another document; a null result makes
			// ReplaceNode skip.
			XmlNode newProbingNode = existingProbingNode == null ? null : templateDoc.ImportNode(existingProbingNode, true);
			ReplaceNode(GetNode(templateDoc, "probing"), newProbingNode);
			XmlNode newPluginNode = existingPluginNode == null ? null : templateDoc.ImportNode(existingPluginNode, true);
			ReplaceNode(GetAppSettingsNode(templateDoc, "pluginPaths"), newPluginNode);
			XmlNode newToolNode = existingToolNode == null ? null : templateDoc.ImportNode(existingToolNode, true);
			ReplaceNode(GetAppSettingsNode(templateDoc, "toolPaths"), newToolNode);
			XmlNode newUserSettings = existingUserSettings == null ? null : templateDoc.ImportNode(existingUserSettings, true);
			// Merged rather than replaced, so settings that exist only in the template survive.
			MergeNode(GetNode(templateDoc, "userSettings"), newUserSettings);
		}


		private void MergeNode(XmlNode templateNode, XmlNode existingNode)
		{
			if (existingNode == null)
				return;
			if (templateNode == null)
			{
				MessageBox.Show(existingNode.Name + " is missing from App.config", 
					"Problem Updating Configuration File", MessageBoxButtons.OK);
				return;
			}
			XmlNode existingUserSettings = existingNode.SelectSingleNode(UserSettingsNode);
			XmlNode templateUserSettings = templateNode.SelectSingleNode(UserSettingsNode);
			if (existingUserSettings == null)
				return;
			if (templateUserSettings == null)
			{
				MessageBox.Show(UserSettingsNode + " is missing from App.config",
					"Problem Updating Configuration File", MessageBoxButtons.OK);
				return;
			}
			// Copied to a list because UpdateSetting may append a setting to the template, which
			// removes it from this parent and would change ChildNodes during the loop.
			List<XmlNode> existingSettings = existingUserSettings.ChildNodes.Cast<XmlNode>().ToList();
			foreach (XmlNode existingSetting in existingSettings)
			{
				UpdateSetting(existingSetting, templateUserSettings);
			}
		}

		/// <summary>
		/// Settings without a name attribute, such as whitespace or comments, are ignored.
		/// </summary>
		private void UpdateSetting(XmlNode existingSetting, XmlNode allTemplateSettings)
		{
			// User settings should have a name attribute when it's applicationSettings
			XmlAttribute existingNameAttribute = existingSetting.Attributes == null ? null : existingSetting.Attributes["name"];
			if (existingNameAttribute == null)
				return;
			foreach (XmlNode templateSetting in allTemplateSettings.ChildNodes)
			{
				XmlAttribute templateNameAttribute = templateSetting.Attributes == null ? null : templateSetting.Attributes["name"];
				if (templateNameAttribute != null && existingNameAttribute.Value == templateNameAttribute.Value)
				{
					// Update existing setting and node
					XmlNode existingSettingNode = existingSetting.FirstChild;
					XmlNode templateSettingNode = templateSetting.FirstChild;
					templateSetting.ReplaceChild(existingSettingNode, templateSettingNode);
					return;
				}
			}
			// A name absent from the template is carried over, so old settings reappear even if
			// the template dropped them.
			allTemplateSettings.AppendChild(existingSetting);
		}

		private void ReplaceNode(XmlNode templateNode, XmlNode existingNode)
		{
			if (existingNode == null)
				return;
			if (templateNode == null)
			{
				MessageBox.Show(existingNode.Name + " is missing from App.config",
					"Problem Updating Configuration File", MessageBoxButtons.OK);
				return;
			}
			// Replacing through the parent keeps the element at the template's position.
			templateNode.ParentNode.ReplaceChild(existingNode, templateNode);
		}

		private XmlNode GetNode(XmlDocument doc, string nodeName)
		{
			// Matches the tag anywhere in the document and takes the first in document order, or
			// null when none exists.
			XmlNodeList nodes = doc.GetElementsByTagName(nodeName);
			if (nodes.Count > 0)
				return nodes[0];
			return null;
		}

		/// <summary>
		/// Returns the whole child element whose key equals settingName, for example
		/// key="pluginPaths", so the entry and its value are replaced together.
		/// </summary>
		private XmlNode GetAppSettingsNode(XmlDocument doc, string settingName)
		{
			XmlNodeList nodeList = doc.GetElementsByTagName("appSettings");
			foreach (XmlNode node in nodeList)
			{
				if (node.HasChildNodes)
				{
					XmlNodeList childNodes = node.ChildNodes;
					foreach (XmlNode childNode in childNodes)
					{
						XmlAttributeCollection xmlAttributeCollection = childNode.Attributes;
						if (xmlAttributeCollection != null && xmlAttributeCollection["key"] != null
							&& xmlAttributeCollection["key"].Value == settingName)
						{
							return childNode;
						}
					}
				}
			}
			return null;
		}

		protected override void Dispose(bool disposing)
		{
			// The container is created in InitializeComponent, so it is disposed here only on
			// explicit disposal.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
