/*
 * The program's settings in one place: the user's options (held in UserSettings; the exe copies them
 * to and from its own Properties.Settings), the files and folders the program uses, the vendor's web
 * pages, the plugin and tool lists of the exe config (appSettings "pluginPaths" and "toolPaths",
 * ';'-separated, relative to the exe folder or absolute) and the flags that remember which trial
 * licences were already created (kept in the registry, so that deleting a licence file can't reset them).
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.ApplicationBlocks.ExceptionManagement;
using Microsoft.Win32;

namespace SeldeTia.AppSettings
{
	public static class SettingsManager
	{
		private const string RegistrySubKey = @"Software\NorviRix\callazo.4.life\TrialLicenses";
		private static readonly UserSettings userSettings = new UserSettings();

		public static UserSettings UserSettings
		{
			get { return userSettings; }
		}

		public static bool AutoSave { get { return userSettings.AutoSave; } }
		public static int AutoSaveInterval { get { return userSettings.AutoSaveInterval; } }
		public static bool ResetUIOnExit { get { return userSettings.ResetUI; } }
		public static bool LogErrors { get { return userSettings.ReportErrors; } }

		public static string ProductName { get { return "callazo.4.life"; } }
		public static string Edition { get { return "Standard Edition"; } }
		public static Color BackColor { get { return SystemColors.GradientInactiveCaption; } }

		public static string WebSite { get { return "http://www.norvirix.com"; } }
		public static string WebSupport { get { return WebSite + "/support"; } }
		public static string WebFAQ { get { return WebSite + "/faq"; } }
		public static string WebFeedback { get { return WebSite + "/feedback"; } }
		public static string WebOrder { get { return WebSite + "/order"; } }

		/// <summary>The OLE DB provider part of a journal's connection string; callers append ";Data Source=".</summary>
		public static string ConnectionString
		{
			get { return "Provider=Microsoft.ACE.OLEDB.12.0;Persist Security Info=True"; }
		}

		public static string UserManual
		{
			get { return Path.Combine(Application.StartupPath, Path.Combine("Docs", "UserManual.pdf")); }
		}

		/// <summary>The schema of the item-collection XML, shipped beside the program's libraries.</summary>
		public static string ItemCollectionSchemaFile
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JournalItemCollection.xsd"); }
		}

		public static string ItemCollectionSchemaUrl
		{
			get { return "http://www.norvirix.com/schemas/JournalItemCollection.xsd"; }
		}

		/// <summary>The user's data folder with the version cut to Major.Minor, as ExceptionPublisher computes it.</summary>
		public static string SeldetiaUserDataPath
		{
			get
			{
				Version appVer = new Version(Application.ProductVersion);
				return Application.UserAppDataPath.Replace(Application.ProductVersion, appVer.Major + "." + appVer.Minor);
			}
		}

		public static string ToolbarLayoutFile
		{
			get { return Path.Combine(SeldetiaUserDataPath, "ToolbarLayout.bin"); }
		}

		/// <summary>The folder of the licence files; created when missing.</summary>
		public static string LicenseFolder
		{
			get
			{
				string folder = Path.Combine(SeldetiaUserDataPath, "Licenses");
				Directory.CreateDirectory(folder);
				return folder;
			}
		}

		/// <summary>
		/// The log the exception publisher writes: the configured publisher's "fileName" in the user's
		/// data folder, else the log Exception Management writes when no publisher is configured.
		/// </summary>
		public static string LogFile
		{
			get
			{
				string fileName = PublisherAttribute("fileName");
				return fileName == null ? ExceptionManager.DefaultLogFile : Path.Combine(SeldetiaUserDataPath, fileName);
			}
		}

		/// <summary>The publisher's "operatorMail", else the vendor's support address.</summary>
		public static string SupportEmail
		{
			get { return PublisherAttribute("operatorMail") ?? "support@norvirix.com"; }
		}

		private static string PublisherAttribute(string name)
		{
			ExceptionManagementSettings settings;
			try
			{
				settings = ConfigurationManager.GetSection("exceptionManagement") as ExceptionManagementSettings;
			}
			catch (ConfigurationException)
			{
				return null;
			}
			string value = null;
			if (settings != null)
				foreach (PublisherSettings set in settings.Publishers)
					if (!String.IsNullOrEmpty(set.OtherAttributes[name]))
						value = set.OtherAttributes[name];
			return value;
		}

		public static string[] PluginPaths
		{
			get { return GetPaths("pluginPaths"); }
		}

		public static string[] ToolPaths
		{
			get { return GetPaths("toolPaths"); }
		}

		private static string[] GetPaths(string key)
		{
			string value = ConfigurationManager.AppSettings[key];
			if (String.IsNullOrEmpty(value))
				return new string[0];
			return value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
		}

		public static bool IsTrialLicenseAlreadyCreated(Guid itemType, int majorVersion)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistrySubKey))
			{
				return key != null && Convert.ToInt32(key.GetValue(TrialValueName(itemType, majorVersion), 0)) != 0;
			}
		}

		public static void SetTrialLicenseCreated(Guid itemType, int majorVersion, bool created)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistrySubKey))
			{
				key.SetValue(TrialValueName(itemType, majorVersion), created ? 1 : 0, RegistryValueKind.DWord);
			}
		}

		private static string TrialValueName(Guid itemType, int majorVersion)
		{
			return itemType.ToString("B") + "_" + majorVersion;
		}
	}
}
