/*
 * Holds a user's name, e-mail address, access level and display preferences in one object. The
 * preference properties read and write the fields of a private Settings instance created with the
 * object, so the defaults live there: an empty default topic and info type, a Guid.Empty item
 * type, NavigationOption.Ask, and the zero value of BrowseOption.
 */
using System;

namespace SeldeTia.SharedTypes
{
	/// <summary>
	/// Holds the current user's identity and preferences.
	/// </summary>
	public class UserInfo
	{
        #region Private members
		private AccessLevel _AccessLevel;
		/// <summary>
		/// Created with the object and never replaced, so the preference properties never see a
		/// null Settings.
		/// </summary>
		private Settings    _Settings   = new Settings();
		private string      _UserName   = String.Empty;
		private string      _Email      = String.Empty;
        #endregion

        #region Construction
		public UserInfo()
		{
		}
        #endregion

        #region Public properties

		public BrowseOption BrowseOption
		{
            get { return _Settings.BrowseOption; }
            set { _Settings.BrowseOption = value; }
        }

		public NavigationOption NavigationOption
		{
            get { return _Settings.NavigationOption; }
            set { _Settings.NavigationOption = value; }
        }

		public string DefaultTopic
		{
            get { return _Settings.DefaultTopic; }
            set { _Settings.DefaultTopic = value; }
        }

		public string DefaultInfoType
		{
            get { return _Settings.DefaultInfoType; }
            set { _Settings.DefaultInfoType = value; }
        }

		public Guid DefaultItemType
		{
            get { return _Settings.DefaultItemType; }
            set { _Settings.DefaultItemType = value; }
        }

		public string UserName
		{
            get { return _UserName; }
            set { _UserName = value; }
        }

		public string Email
		{
            get { return _Email; }
            set { _Email = value; }
        }

		public AccessLevel AccessLevel
		{
            get { return _AccessLevel; }
            set { _AccessLevel = value; }
        }

        #endregion

		/// <summary>
		/// Holds the preference values; its public fields are reachable from outside only through
		/// the UserInfo properties above.
		/// </summary>
		private class Settings
		{
			public BrowseOption     BrowseOption;
			public string           DefaultTopic     = String.Empty;
			public string           DefaultInfoType  = String.Empty;
			public Guid             DefaultItemType  = Guid.Empty;
			public NavigationOption NavigationOption = SeldeTia.SharedTypes.NavigationOption.Ask;

			public Settings()
			{
			}
		}
	}
}
