/*
 * The user settings of the main window (the userSettings section SeldeTia.Properties.Settings of the
 * exe config, which the installer carries over on upgrades): the options the user sets in the options
 * dialog and the last window bounds. FormMain reads them on Load and saves them when it closes.
 */
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace SeldeTia.Properties
{
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool AutoSave
		{
			get { return (bool)this["AutoSave"]; }
			set { this["AutoSave"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("10")]
		public int AutoSaveInterval
		{
			get { return (int)this["AutoSaveInterval"]; }
			set { this["AutoSaveInterval"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool UserEmailValidation
		{
			get { return (bool)this["UserEmailValidation"]; }
			set { this["UserEmailValidation"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int EmailValidationTypeIndex
		{
			get { return (int)this["EmailValidationTypeIndex"]; }
			set { this["EmailValidationTypeIndex"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool DatabaseCompression
		{
			get { return (bool)this["DatabaseCompression"]; }
			set { this["DatabaseCompression"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool ResetUIOnExit
		{
			get { return (bool)this["ResetUIOnExit"]; }
			set { this["ResetUIOnExit"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool LogErrors
		{
			get { return (bool)this["LogErrors"]; }
			set { this["LogErrors"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("1024, 768")]
		public Size LastWindowSize
		{
			get { return (Size)this["LastWindowSize"]; }
			set { this["LastWindowSize"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Point LastWindowPosition
		{
			get { return (Point)this["LastWindowPosition"]; }
			set { this["LastWindowPosition"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Normal")]
		public FormWindowState LastWindowState
		{
			get { return (FormWindowState)this["LastWindowState"]; }
			set { this["LastWindowState"] = value; }
		}
	}
}
