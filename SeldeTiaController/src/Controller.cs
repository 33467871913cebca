using System;
using System.Windows.Forms;

using dtSearch.Engine;

using SeldeTia.AppSettings;
using SeldeTia.BLL;
using SeldeTia.Exceptions;
using SeldeTia.SharedTypes;
using SeldeTia.ToolManager;
using SeldeTia.WorkArea;

namespace SeldeTia.Controller
{
	/// <summary>
	/// The access of the logged-on user as the main window shows it, in ascending order.
	/// </summary>
	public enum UserAccess
	{
		none,
		readOnly,
		readWrite,
		admin,
		owner
	}

	/// <summary>
	/// The controller holds the open journal and the logged-on user, carries out the commands of
	/// the main window (DoCommand) and the requests of the containers and tools (IController), and
	/// tells all of them what changed through its events. The class is split by concern: journal
	/// and logon, items, days, topics and info types, navigation, print/export/import and the
	/// full-text index each have their own file.
	/// </summary>
	public partial class Controller : IController
	{
		#region Nested types

		public delegate void AutoSaveIntervalChangedEventHandler();
		public delegate void NavigationOptionChangedEventHandler(object sender, NavigationOptionChangedEventArgs e);
		public delegate void BrowseOptionChangedEventHandler(object sender, BrowseOptionChangedEventArgs e);
		public delegate void FullTextIndexStartEventHandler(object sender, FTSBuildIndexEventArgs e);
		public delegate void FullTextIndexEndEventHandler(object sender, FTSBuildIndexEventArgs e);

		public class NavigationOptionChangedEventArgs : EventArgs
		{
			public readonly NavigationOption NavigationOption;
			public NavigationOptionChangedEventArgs(NavigationOption navigationOption)
			{
				NavigationOption = navigationOption;
			}
		}

		public class BrowseOptionChangedEventArgs : EventArgs
		{
			public readonly BrowseOption BrowseOption;
			public BrowseOptionChangedEventArgs(BrowseOption browseOption)
			{
				BrowseOption = browseOption;
			}
		}

		public class FTSBuildIndexEventArgs : EventArgs
		{
			public readonly IndexJob IndexJob;
			public readonly int NumberOfItems;
			public FTSBuildIndexEventArgs(IndexJob indexJob, int numberOfItems)
			{
				IndexJob = indexJob;
				NumberOfItems = numberOfItems;
			}
		}

		#endregion

		#region Private Fields

		private SeldeTia.AccessManager.AccessManager accessManager = new SeldeTia.AccessManager.AccessManager();
		private IWorkArea workArea;
		private IToolsContainer toolsContainer;
		private Journal activeJournal;
		private UserInfo activeUser;
		private MetaItemInfo metaItemInfo;
		private DateTime selectedDay;
		private NavigationOption navigationOption = NavigationOption.Ask;
		private BrowseOption browseOption = BrowseOption.Create;
		private bool isInitialized;
		private bool isLogonInProgress;
		private bool isClosing;
		private bool isApplicationClosing;
		/// <summary>The last ticket handed out; every logon gets the next one.</summary>
		private int lastTicket;

		#endregion

		#region Construction

		/// <summary>
		/// Needs neither the user interface, nor a journal, nor settings: Init joins the controller
		/// to the main window's parts.
		/// </summary>
		public Controller()
		{
		}

		/// <summary>
		/// Joins the controller to the command requester (which receives the tickets), the work area
		/// and the container of the docked tools, loads the tools and tells the main window the
		/// navigation and browse options.
		/// </summary>
		public void Init(ICommandRequester commandRequester, IWorkArea workArea, IToolsContainer toolsContainer)
		{
			if (this.isInitialized)
			{
				throw new MultipleInitializationException();
			}
			this.isInitialized = true;
			this.workArea = workArea;
			this.toolsContainer = toolsContainer;
			this.accessManager.AddCommandRequester(commandRequester);

			ToolManager.ToolManager.InitTools(toolsContainer, this);

			this.RaiseNavigationOptionChanged();
			this.RaiseBrowseOptionChanged();
		}

		#endregion

		#region Events

		public event JournalOpenNoUserEventHandler JournalOpenNoUser;
		public event JournalOpenedEventHandler JournalOpened;
		public event JournalClosedEventHandler JournalClosed;
		public event DayCreatedEventHandler DayCreated;
		public event DayDeletedEventHandler DayDeleted;
		public event DaySavedEventHandler DaySaved;
		public event ItemCreatedEventHandler ItemCreated;
		public event ItemDeletedEventHandler ItemDeleted;
		public event ItemAddedEventHandler ItemOpened;
		public event ItemClosedEventHandler ItemClosed;
		public event ActiveItemChangedEventHandler ActiveItemChanged;

		public event AutoSaveIntervalChangedEventHandler AutoSaveIntervalChanged;
		public event NavigationOptionChangedEventHandler NavigationOptionChanged;
		public event BrowseOptionChangedEventHandler BrowseOptionChanged;
		public event FullTextIndexStartEventHandler FullTextIndexStart;
		public event FullTextIndexEndEventHandler FullTextIndexEnd;

		private void RaiseDayCreated(DateTime date)
		{
			if (DayCreated != null) DayCreated(this, new DayEventArgs(date.Date));
		}

		private void RaiseDayDeleted(DateTime date)
		{
			if (DayDeleted != null) DayDeleted(this, new DayEventArgs(date.Date));
		}

		private void RaiseDaySaved(DateTime date)
		{
			if (DaySaved != null) DaySaved(this, new DayEventArgs(date.Date));
		}

		private void RaiseItemCreated(ItemInfo iinfo)
		{
			if (ItemCreated != null) ItemCreated(this, new ItemEventArgs(iinfo));
		}

		private void RaiseItemDeleted(ItemInfo iinfo)
		{
			if (ItemDeleted != null) ItemDeleted(this, new ItemEventArgs(iinfo));
		}

		private void RaiseItemOpened(ItemInfo iinfo)
		{
			if (ItemOpened != null) ItemOpened(this, new ItemEventArgs(iinfo));
		}

		private void RaiseItemClosed(ItemInfo iinfo)
		{
			if (ItemClosed != null) ItemClosed(this, new ItemEventArgs(iinfo));
		}

		/// <summary>Tells of the work area's active item, if there is one.</summary>
		private void RaiseActiveItemChanged()
		{
			ItemInfo active = this.workArea.ActiveItemInfo;
			if (active != null && ActiveItemChanged != null) ActiveItemChanged(this, new ItemEventArgs(active));
		}

		private void RaiseNavigationOptionChanged()
		{
			if (NavigationOptionChanged != null) NavigationOptionChanged(this, new NavigationOptionChangedEventArgs(this.navigationOption));
		}

		private void RaiseBrowseOptionChanged()
		{
			if (BrowseOptionChanged != null) BrowseOptionChanged(this, new BrowseOptionChangedEventArgs(this.browseOption));
		}

		#endregion

		#region Properties

		public Journal ActiveJournal
		{
			get { return this.activeJournal; }
			set { this.activeJournal = value; }
		}

		public UserInfo ActiveUser
		{
			get { return this.activeUser; }
		}

		public UserAccess UserAccess
		{
			get { return this.activeUser == null ? UserAccess.none : (UserAccess)this.activeUser.AccessLevel; }
		}

		/// <summary>The journal's file name without extension, or "" with no journal.</summary>
		public string JournalName
		{
			get { return this.activeJournal == null ? string.Empty : this.activeJournal.JournalName; }
		}

		/// <summary>The journal's full path, or "" with no journal.</summary>
		public string JournalPathAndName
		{
			get { return this.activeJournal == null ? string.Empty : this.activeJournal.JournalPath; }
		}

		public string UserName
		{
			get { return this.activeUser == null ? string.Empty : this.activeUser.UserName; }
		}

		public int NumberOfItems
		{
			get { return this.activeJournal == null ? 0 : this.activeJournal.NumberOfItems; }
		}

		public MetaItemInfo MetaItemInfo
		{
			get { return this.metaItemInfo; }
			set { this.metaItemInfo = value; }
		}

		public IWorkArea WorkArea
		{
			get { return this.workArea; }
		}

		/// <summary>The day chosen in the main window's calendar; the default day of new items.</summary>
		public DateTime SelectedDay
		{
			get { return this.selectedDay; }
			set { this.selectedDay = value; }
		}

		public IPluginItem[] OpenPluginItems
		{
			get { return this.workArea == null ? new IPluginItem[0] : this.workArea.GetPluginItems(); }
		}

		public bool IsLogonInProgress
		{
			get { return this.isLogonInProgress; }
		}

		public bool IsJournalOpen
		{
			get { return this.activeJournal != null; }
		}

		public bool IsUserLoggedOn
		{
			get { return this.activeJournal != null && this.activeUser != null; }
		}

		/// <summary>True while the journal or the whole application closes.</summary>
		public bool IsClosing
		{
			get { return this.isClosing || this.isApplicationClosing; }
		}

		public bool IsApplicationClosing
		{
			get { return this.isApplicationClosing; }
			set { this.isApplicationClosing = value; }
		}

		public NavigationOption NavigationOption
		{
			get { return this.navigationOption; }
			set
			{
				this.navigationOption = value;
				if (this.activeUser != null) this.activeUser.NavigationOption = value;
				this.RaiseNavigationOptionChanged();
			}
		}

		public BrowseOption BrowseOption
		{
			get { return this.browseOption; }
			set
			{
				this.browseOption = value;
				if (this.activeUser != null) this.activeUser.BrowseOption = value;
				this.RaiseBrowseOptionChanged();
			}
		}

		/// <summary>Users with less than write access only read: nothing they do is written.</summary>
		private bool MayWrite
		{
			get { return this.IsUserLoggedOn && this.UserAccess >= UserAccess.readWrite; }
		}

		#endregion

		#region Helpers

		private void CheckJournalOpen()
		{
			if (this.activeJournal == null)
			{
				throw new NoOpenJournalException();
			}
		}

		private void CheckUserLoggedOn()
		{
			if (!this.IsUserLoggedOn)
			{
				throw new NoOpenJournalException();
			}
		}

		/// <summary>The caption of the controller's own questions and messages.</summary>
		private static string Caption
		{
			get { return SettingsManager.ProductName; }
		}

		private static bool Confirm(string question, string caption)
		{
			return MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		private static ItemInfoFilter DayFilter(DateTime date)
		{
			ItemInfoFilter filter = new ItemInfoFilter();
			filter.Date = date.Date;
			return filter;
		}

		/// <summary>A short name of an item for the questions the user is asked.</summary>
		private static string DisplayName(ItemInfo iinfo)
		{
			return iinfo.DateTimeStamp.ToString("g") + " " + iinfo.Topic + " / " + iinfo.InfoType;
		}

		#endregion
	}
}
