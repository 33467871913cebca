using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.ApplicationBlocks.ExceptionManagement;

using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;

using dtSearch.Engine;

using SeldeTia.Dialogs;
using SeldeTia.UIContainers;
using SeldeTia.Controller;
using SeldeTia.WorkArea;
using SeldeTia.ToolManager;
using SeldeTia.SharedTypes;
using SeldeTia.AppSettings;
using SeldeTia.Licensing;
using SeldeTia.PluginManager;

namespace SeldeTia
{
	/// <summary>
	/// The class represents the main window of the callazo.4.life application, is used to navigate and
	/// browse through the items and call various common functions.
	/// </summary>
	[Guid("DFCD870A-A2E4-46bd-9B34-D6C5CA34C018"),
	LicenseProvider(typeof(MainEvaluationLicenseProvider))]
	public partial class FormMain : System.Windows.Forms.Form
	{
		#region Private Fields

		///<summary>Caching the items default plugin node. Plugins are provided via a plugin dll. </summary>
		private Guid progDefaultItemType = Guid.Empty;
		///<summary>An object with progress information used to build the index.</summary>
		private IndexProgressInfo indexProgressInfo = new IndexProgressInfo();

		#endregion // #region Private Fields

		#region Private const Fields
		/// <summary>
		/// Min value in milliseconds for the autosave timer
		/// </summary>
		private const int autoSaveIntervalMinimum = 60000;
		#endregion

		#region Private Fields
		private string journalToOpen;
		private License license = null;
		private Controller.Controller controller;
		private IWorkArea workArea;
		private CommandProcessor commandProcessor;
		private int tickCountFTSTimer = 0;
		private int numberOfItems = 0;
		private IndexJob indexJob = null;
		private System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(FormMain).Namespace + ".Resources", typeof(FormMain).Assembly);
		#endregion

		#region Controls
		public Infragistics.Win.UltraWinStatusBar.UltraStatusBar MainStatusBar;
		internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager MainToolbarsManager;
		private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _frmMainAutoHideControl;
		private SeldeTia.UIContainers.JournalExplorerBar journalExplorerBar1;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo ultraCalendarCombo1;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ultraCalendarInfo1;
		private System.Windows.Forms.ImageList imageListToolbarsSmall;
		internal System.Windows.Forms.Panel MainPanel;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.Timer timerFTSIndexing;
		private System.Windows.Forms.Timer timerAutoSave;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor / Destructor

		/// <summary>
		/// Initializes the main application window.
		/// </summary>
		public FormMain()
		{
			try
			{
				this.InitializeComponent();

				this.journalExplorerBar1.BackColor = SettingsManager.BackColor;

				this.GetLoadedDefaultItemType();
				this.LoadToolbarLayout();
				this.BuildApplicationInfrastructure();
			}
			catch (Exception ex)
			{
                ExceptionManager.Publish(ex);
                Application.Exit();
                Environment.Exit(1);
            }
		}

		/// <summary>
		/// Subscribe to various events.
		/// </summary>
		private void SubscribeToEvents()
		{
			this.SubscribeToIControllerEvents();
			this.SubscribeToControllerEvents();
			this.SubscribeToToolManagerEvents();
		}

		/// <summary>
		/// Subscribe to events implemented by ToolManager.
		/// </summary>
		private void SubscribeToToolManagerEvents()
		{
			ToolManager.ToolManager.ToolAdded+=new ToolManager.ToolManager.ToolAddedEventHandler(this.ToolManager_ToolAdded);
		}

		/// <summary>
		/// Subscribe to events implemented by Controller.
		/// </summary>
		private void SubscribeToControllerEvents()
		{
			this.controller.AutoSaveIntervalChanged+=new Controller.Controller.AutoSaveIntervalChangedEventHandler(this.OnAutoSaveIntervalChanged);
			this.controller.NavigationOptionChanged+=new Controller.Controller.NavigationOptionChangedEventHandler(this.OnNavigationOptionChanged);
			this.controller.BrowseOptionChanged+=new Controller.Controller.BrowseOptionChangedEventHandler(this.OnBrowseOptionChanged);
			this.controller.FullTextIndexStart+=new Controller.Controller.FullTextIndexStartEventHandler(this.OnFullTextIndexStart);
			this.controller.FullTextIndexEnd+=new Controller.Controller.FullTextIndexEndEventHandler(this.OnFullTextIndexEnd);
		}

		/// <summary>
		/// Subscribe to events implemented by IController.
		/// </summary>
		private void SubscribeToIControllerEvents()
		{
			this.controller.JournalOpened+=new JournalOpenedEventHandler(this.OnJournalOpened);
			this.controller.JournalClosed+=new JournalClosedEventHandler(this.OnJournalClosed);
			this.controller.ItemDeleted+=new ItemDeletedEventHandler(this.OnItemClosedOrDeleted);
			this.controller.ItemClosed+=new ItemClosedEventHandler(this.OnItemClosedOrDeleted);
			this.controller.ActiveItemChanged+=new ActiveItemChangedEventHandler(this.OnActiveItemChanged);
			this.controller.DayCreated+=new DayCreatedEventHandler(this.OnDayCreated);
			this.controller.DayDeleted+=new DayDeletedEventHandler(this.OnDayDeleted);
		}
		/// <summary>
		/// Creates the callazo.4.life user data folder, if it does not exist.
		/// This folder is the container for the cache folders and the logfile.
		/// Is is automatically created if it doesn't exist.
		/// </summary>
		private void CreateSeldetiaUserDataFolder()
		{
			if (!System.IO.Directory.Exists(SettingsManager.SeldetiaUserDataPath))
			{
				try
				{
					System.IO.Directory.CreateDirectory(SettingsManager.SeldetiaUserDataPath);
				}
				catch (Exception ex)
				{
					ExceptionManager.Publish(ex);
				}
			}
		}

		/// <summary>
		///  Builds the infrastructure, this is where most of the components are created.
		/// </summary>
		private void BuildApplicationInfrastructure()
		{
			this.CreateSeldetiaUserDataFolder();

			//prepare the applications infrastructure:
			// -> create the controller
			// -> create the workArea
			// -> create the commandProcessor
			this.controller = new Controller.Controller();
			this.controller.MetaItemInfo = new MetaItemInfo(new MetaItemInfo.ItemDimension[] { MetaItemInfo.ItemDimension.DateOnly,
                MetaItemInfo.ItemDimension.Topic, MetaItemInfo.ItemDimension.InfoType, MetaItemInfo.ItemDimension.Time });
			this.workArea = new WorkArea.WorkArea(new MultipleDaysContainer(this.controller, 
                this.controller.MetaItemInfo, MetaItemInfo.ItemDimension.DateOnly));
			this.MainPanel.Controls.Add(this.workArea.Control);

			this.commandProcessor = new CommandProcessor(this, this.MainToolbarsManager, 
                this.controller, this.journalExplorerBar1, this.workArea);

			// -> subscribe to events raised by the controller, ...
			this.SubscribeToEvents();

			// -> finally initialize the controller.
			this.InitController();
		}

		private void GetLoadedDefaultItemType()
		{
			Guid defaultPluginGuid = PluginManager.PluginManager.GetDefaultItemGuid();

			if (defaultPluginGuid != Guid.Empty)
			{
				this.progDefaultItemType = defaultPluginGuid;
			}
			else
			{
				string message =
					"Could not find a default plugin." + Environment.NewLine +
					"This may cause problems when reading or displaying items." + Environment.NewLine + 
					Environment.NewLine + 
					"You can download the default plugin (a simple text editor) from www.norvirix.com.";
                
				MessageBox.Show(message, "No default item found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}			
		}

		/// <summary>
		/// Application Entry Point
		/// - handles global unhandled UI Exceptions 
		/// - Initializes the components and launches the app
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			//To see the log messages in the output window
			Debug.Listeners.Add(new TextWriterTraceListener(Console.Out));
			Debug.AutoFlush = true;

			//Global exception handles will catch the following possibilities:

			//1)UI thread exception (the form handlers only catch events raised from the controls), 
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			//2)non UI thread exceptions.
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
			Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
			FormMain fMain = new FormMain();

			if (args.Length > 0)
				fMain.journalToOpen = Convert.ToString(args[0]);

			Application.Run(fMain);
		}
		#endregion

		#region Event Handler

		/// <summary>
		/// If the new autosave interval is not less than the defined minimun value and it is not equal to the current autosave interval,
		/// an updated timer event is invoked with the new autosave interval.
		/// </summary>
		private void OnAutoSaveIntervalChanged()
		{
			int newIntervalInMinutes = SettingsManager.AutoSaveInterval;
			int newIntervalInMilliSeconds = newIntervalInMinutes * 60 * 1000; 

			//only apply if the interval is not less than the defined min interval
			if (newIntervalInMilliSeconds >= autoSaveIntervalMinimum && this.timerAutoSave.Interval != newIntervalInMilliSeconds)
			{
				this.timerAutoSave.Interval = newIntervalInMilliSeconds; 
			}
		}

		/// <summary>
		/// When a new journal is opened the timer is started if the app-setting autoSave is true and
		/// the user has required access, otherwise the timer is stopped.
		/// This is to avoid writing (even reading) to a read-only journal database.
		/// </summary>
		private void OnJournalOpened()
		{
			if (!SettingsManager.AutoSave || this.controller.UserAccess < UserAccess.readWrite)
			{
				if (this.timerAutoSave.Enabled)
					timerAutoSave.Stop();
				return;
			}

			timerAutoSave.Interval = Math.Max(SettingsManager.AutoSaveInterval*60*1000, autoSaveIntervalMinimum);
			timerAutoSave.Start();
		}

		/// <summary>
		/// When the journal is closed the timerAutoSave is stopped;
		/// </summary>
		private void OnJournalClosed()
		{
			timerAutoSave.Stop();
		}

		/// <summary>
		/// Start timer for FTS Process Bar and set values for the progress bar during index build
		/// </summary>
		private void OnFullTextIndexStart(object sender, Controller.Controller.FTSBuildIndexEventArgs e)
		{
			indexJob = e.IndexJob;
			numberOfItems = e.NumberOfItems;
			UltraStatusPanel marqueePanel = this.MainStatusBar.Panels["Marquee"];
			MarqueeInfo marqueeInfo = marqueePanel.MarqueeInfo;
			marqueePanel.Visible = true;
			marqueeInfo.Start();
			UltraStatusPanel progressPanel = MainStatusBar.Panels["Progress"];
			progressPanel.Visible = true;
			timerFTSIndexing.Interval = 1000;
			tickCountFTSTimer = 0;
			timerFTSIndexing.Start();
		}

		/// <summary>
		/// On FTS Build complete stop the TimeEvent handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnFullTextIndexEnd(object sender, Controller.Controller.FTSBuildIndexEventArgs e)
		{
			timerFTSIndexing.Stop();
		}

		/// <summary>
		/// When the navigation option (defined in the Controller class) change, this event is invoked, so the corresponding
		/// button have to be checked and selected in the Main ToolBarsManager.
		/// </summary>
		/// <param name="sender">The object that raised this event</param>
		/// <param name="e">holds the new navigation option</param>
		private void OnNavigationOptionChanged(object sender, Controller.Controller.NavigationOptionChangedEventArgs e)
		{
			this.MainToolbarsManager.EventManager.SetEnabled(ToolbarEventIds.PropertyChanged, false);

			StateButtonTool newNavigationOption = null;

			switch (e.NavigationOption)
			{
				case NavigationOption.Ignore:
                    newNavigationOption = MainToolbarsManager.Tools["NavigateIgnore"] as StateButtonTool;
					break;

				case NavigationOption.Ask:
                    newNavigationOption = MainToolbarsManager.Tools["NavigateAsk"] as StateButtonTool;
					break;

				case NavigationOption.CreateDefault:
                    newNavigationOption = MainToolbarsManager.Tools["NavigateCreateDefault"] as StateButtonTool;
					break;

				case NavigationOption.CreateSelect:
                    newNavigationOption = MainToolbarsManager.Tools["NavigateCreateSelect"] as StateButtonTool;
					break;

				case NavigationOption.Closest:
                    newNavigationOption = MainToolbarsManager.Tools["NavigateClosest"] as StateButtonTool;
					break;
			}

			if (newNavigationOption != null)
                MainToolbarsManager.OptionSets["NavigationOptions"].SelectedTool = newNavigationOption;

			this.MainToolbarsManager.EventManager.SetEnabled(ToolbarEventIds.PropertyChanged, true);
		}

		/// <summary>
		/// When the browse option (defined in the Controller class) change, this event is invoked, so the corresponding
		/// button have to be checked and selected in the ToolBarsManager.
		/// </summary>
		/// <param name="sender">The object that raised the event</param>
		/// <param name="e">holds the new browse option</param>
		private void OnBrowseOptionChanged(object sender, Controller.Controller.BrowseOptionChangedEventArgs e)
		{
			this.MainToolbarsManager.EventManager.SetEnabled(ToolbarEventIds.PropertyChanged, false);

			StateButtonTool newBrowseOption = null;

			switch (e.BrowseOption)
			{
				case BrowseOption.Create:
                    newBrowseOption = MainToolbarsManager.Tools["BrowseCreateTabs"] as StateButtonTool;
					break;

				case BrowseOption.Reuse:
                    newBrowseOption = MainToolbarsManager.Tools["BrowseReuseTabs"] as StateButtonTool;
					break;
			}

			if (newBrowseOption != null)
                MainToolbarsManager.OptionSets["BrowseOptions"].SelectedTool = newBrowseOption;

			this.MainToolbarsManager.EventManager.SetEnabled(ToolbarEventIds.PropertyChanged, true);
		}

		/// <summary>
		/// This event is invoked, if an item got closed or  deleted, and checks if there are still an open item. If not
		/// the highlighted date, in the monthcalendar control should be reset. This will be emitted by setting the singleDayContainer "null", by
		/// selecting the "invalid date" and by disabling all corresponding buttons from the ToolBarsManager.
		/// </summary>
		/// <param name="sender">The object that raised this event</param>
		/// <param name="e">Holds the date of the active item</param>
		private void OnItemClosedOrDeleted(object sender, ItemEventArgs e)
		{
			if (this.ultraCalendarCombo1.Value != DBNull.Value && this.controller.GetOpenJournalItems().Length == 0)
			{
				//disable buttons and controls, ...
				this.ultraCalendarCombo1.Value = null;
				this.MonthCalendarCombo_NoActiveDate();
				this.MainToolbarsManager.EventManager.SetEnabled(ToolbarEventIds.PropertyChanged, false);

				StateButtonTool firstDay = (((UltraToolbarBase)this.MainToolbarsManager.Toolbars["NavigationBar"]).Tools["NavigateFirstDay"] as StateButtonTool);
				if (firstDay != null)
					firstDay.Checked = false;

				StateButtonTool today = (((UltraToolbarBase)this.MainToolbarsManager.Toolbars["NavigationBar"]).Tools["NavigateToday"] as StateButtonTool);
				if (today != null)
					today.Checked = false;

				StateButtonTool lastDay = (((UltraToolbarBase)this.MainToolbarsManager.Toolbars["NavigationBar"]).Tools["NavigateLastDay"] as StateButtonTool);
				if (lastDay != null)
					lastDay.Checked = false;

				//enable toolstrip events, ...
				this.MainToolbarsManager.EventManager.SetEnabled(ToolbarEventIds.PropertyChanged, true);
			}
		}

		/// <summary>
		/// If the active item changed this event is executed. If it is the first day of the journal the
		/// "firstDay"-Button will be checked, if it is "today" then the "today"-Button will be checked
		/// and if it is the last day of the journal the "lastDay"-Button will be checked. Each button
		/// is checked independently, so several of them can be checked at the same time.
		/// </summary>
		/// <param name="sender">The object that raised this event</param>
		/// <param name="e">Holds the date of the active item</param>
		private void OnActiveItemChanged(object sender, ItemEventArgs e)
		{
			if (e.ItemInfo == null)
			{
				return;
			}

			if (e.ItemInfo.Date == default(DateTime))
			{
				return; //do not set null item (drawing control)
			}
            
			this.MainToolbarsManager.EventManager.SetEnabled(ToolbarEventIds.PropertyChanged, false);
            
			ultraCalendarCombo1.Value = e.ItemInfo.Date;
			this.MonthCalendarCombo_ActiveDateChanged(e.ItemInfo.Date);

			StateButtonTool firstDay = (((UltraToolbarBase)this.MainToolbarsManager.Toolbars["NavigationBar"]).Tools["NavigateFirstDay"] as StateButtonTool);
			if (firstDay != null)
				firstDay.Checked = e.ItemInfo.Date.Date == this.controller.ActiveJournal.FirstDate.Date;

			StateButtonTool today = (((UltraToolbarBase)this.MainToolbarsManager.Toolbars["NavigationBar"]).Tools["NavigateToday"] as StateButtonTool);
			if (today != null)
				today.Checked = e.ItemInfo.Date.Date == DateTime.Today;

			StateButtonTool lastDay = (((UltraToolbarBase)this.MainToolbarsManager.Toolbars["NavigationBar"]).Tools["NavigateLastDay"] as StateButtonTool);
			if (lastDay != null)
				lastDay.Checked = e.ItemInfo.Date.Date == this.controller.ActiveJournal.LastDate.Date;
            
			this.MainToolbarsManager.EventManager.SetEnabled(ToolbarEventIds.PropertyChanged, true);

			this.commandProcessor.UpdateToolStatusBasedOnActiveItem();

		}

		/// <summary>
		/// This method is used when no date is selected in monthcalendarcombo 
		/// to reset the dates in the monthcalendarcombo.
		/// </summary>
		private void MonthCalendarCombo_NoActiveDate()
		{
			this.ultraCalendarInfo1.SelectedDateRanges.Clear();
		}

		/// <summary>
		/// This method is used when a date is selected in monthcalendarcombo or when a day annotation gets edited to 
		/// show a new activeDate in monthcalendarcombo.
		/// </summary>
		/// <param name="activeDate">The date in monthcalendarcombo to show its corresponding month as active</param>
		private void MonthCalendarCombo_ActiveDateChanged(DateTime activeDate)
		{
			this.ultraCalendarInfo1.ActiveDay = ultraCalendarInfo1.GetDay(activeDate, true);
			this.ultraCalendarInfo1.SelectedDateRanges.Clear();
		}

		/// <summary>
		/// When a new day is created this event will be invoked.
		/// The date of the new day is marked in monthcalendarcombo
		/// to indicate a new entered day.
		/// </summary>
		/// <param name="sender">The object that raised this event</param>
		/// <param name="e">Holds the new date of the created day</param>
		private void OnDayCreated(object sender, DayEventArgs e)
		{
			DayLook dayLook = ultraCalendarCombo1.CalendarLook.GetDayLook(e.Date, true);
			this.MarkDate(dayLook);
		}

		/// <summary>
		/// This event occurs if a day gets deleted, then the marking of the
		/// corresponding date in monthcalendarcombo is reset.
		/// </summary>
		/// <param name="sender">The object that raised this event</param>
		/// <param name="e">Holds the date of the deleted day</param>
		private void OnDayDeleted(object sender, DayEventArgs e)
		{
			DayLook dayLook = ultraCalendarCombo1.CalendarLook.GetDayLook(e.Date, true);
			dayLook.ResetAppearance();
		}

		private void MarkDate(DayLook dayLook)
		{
			dayLook.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			dayLook.Appearance.BackColor = Color.FromArgb(255, 224, 192);
		}

		/// <summary>
		/// Handles the request to add a member (its a state button by default) to the
		/// view menu.
		/// </summary>
		/// <param name="e">Details about Key and Name</param>
		private void ToolManager_ToolAdded(ToolManager.ToolManager.ToolAddedEventArgs e)
		{
			if (this.MainToolbarsManager.Tools.Exists(e.toolKey)) return;
			
			try
			{
				StateButtonTool button = new StateButtonTool(e.toolKey);
				button.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
				button.SharedProps.Caption = e.toolName;

				this.MainToolbarsManager.Tools.Add(button);

				// add it as a member to the view menu
				PopupMenuTool view = this.MainToolbarsManager.Tools["mnuView"]as PopupMenuTool;
				view.Tools.Add(button);
			}

			catch (Exception ex)
			{
				ExceptionManager.Publish(ex);
			}
		}

		/// <summary>
		/// Save active journal every autoSaveInterval
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timerAutoSave_Tick(object sender, EventArgs e)
		{
			ItemInfoFilter filter = new ItemInfoFilter();
			this.controller.SaveItemCollection(filter);
		}

		/// <summary>
		/// Once the build index processing is started this TimeEvent handler is enabled.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timerFTSIndexing_Tick(object sender, EventArgs e)
		{
			tickCountFTSTimer++;
			UltraStatusPanel marqueePanel = this.MainStatusBar.Panels["Marquee"];
			UltraStatusPanel progressPanel = this.MainStatusBar.Panels["Progress"];
			MarqueeInfo marqueeInfo = marqueePanel.MarqueeInfo;
			ProgressBarInfo indexProcess = progressPanel.ProgressBarInfo;
			bool threadDone = indexJob.IsThreadDone(0, indexProgressInfo);
			if (threadDone)
			{
				indexJob = null;
				numberOfItems = 0;
				timerFTSIndexing.Stop();
				marqueeInfo.Stop();
				marqueePanel.Visible = false;
				indexProcess.Value = 0;
				progressPanel.Visible = false;
				return;
			}
			if (numberOfItems <= 0)
			{
				return;
			}

			double elapsedTime = tickCountFTSTimer;
			double elapsedSec = (elapsedTime * (timerFTSIndexing.Interval/1000d));
			double predictedTime = numberOfItems/95.8;
			// Calculate percentage based on the predicted indexing time
			int progress = (int)((elapsedSec/predictedTime) * 100d);
			// Make sure value dosen't go above 100%
			if (progress <= indexProcess.Maximum)
				indexProcess.Value = progress;
		}

		/// <summary>
		/// Open new Day from MonthlyCalendarCombo
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraCalendarCombo1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsWhiteSpace(e.KeyChar) && ultraCalendarCombo1.Value != null)
				try
				{
					HandleChangedDate();
				}
				catch (Exception ex)
				{
					ExceptionManager.Publish(ex);
				}
		}

		private void ultraCalendarCombo1_AfterCloseUp(object sender, EventArgs e)
		{
			if (ultraCalendarCombo1.Value == DBNull.Value)
				return;
			try
			{
				HandleChangedDate();
			}
			catch (Exception ex)
			{
				ExceptionManager.Publish(ex);
			}
		}

		/// <summary>
		/// If a date is selected in monthcalendarcombo, then this date is set as the selected date in
		/// the controller and a new day or the corresponding day is opened. Then the "IsDayOpen" method
		/// from the controller will be executed to check, if the day opened sucessfully and if not it 
		/// is tried to get the selected date in worka area and sets it in monthcalendarcombo.
		/// </summary>
		private void HandleChangedDate()
		{
			DateTime newDate = Convert.ToDateTime(this.ultraCalendarCombo1.Value);
			controller.SelectedDay = newDate;

			// calls the create day method in CommandProcessor
			this.commandProcessor.ExecuteToolByKey(this.ultraCalendarCombo1.Name);
			
			if (!controller.IsDayOpen(newDate))
			{
				//if no date could be opened, something wen wrong, 
				//so the control should be reset to the current date in the work area
				if (controller.WorkArea.ActiveDate == default(DateTime))
					this.ultraCalendarCombo1.Value = null;
				else
					this.ultraCalendarCombo1.Value = controller.WorkArea.ActiveDate;
			}
		}
		
		private void notifyIcon_Click(object sender, System.EventArgs e)
		{
			this.commandProcessor.ExecuteToolByKey("NotifyIconClick");
		}

		#endregion // #region Event Handler

		#region Application Event Handler 
		/// <summary>
		/// Handle "UI thread exception"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			HandleException(e.Exception);
		}
	
		/// <summary>
		/// Handle "non UI thread exception"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// e.ExceptionObject to get Exception object
			Exception ex = new Exception(e.ExceptionObject.ToString());
			HandleException(ex); 
		}

		static void HandleException(Exception exception)
		{
			ExceptionManager.Publish(exception);
            
			string message, title;

			message = string.Format
				("{0}{1}{2}{3}{4}", 
				"callazo.4.life encountered a problem that requires it to shut down.", 
				Environment.NewLine, 
                "A description of the error condition can be found in the error log.", 
				Environment.NewLine, 
				"Please consult the manual where to find the log.");

			title = "Unhandled Error";
			MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Stop);

			if (Application.AllowQuit)
			{
				Application.Exit();
			}
		}
		#endregion // #region Application Event Handler

        void frmMain_Load(object sender, EventArgs e)
        {
            this.LoadUserSettings();
            this.CheckErrorLog();
            this.SetWindowTitle();
            this.CheckValidLicense();
            if (this.license == null)
                return;
            this.OpenCommandLineJournal();
            this.UpdateUIElements();
        }

        void OpenCommandLineJournal()
        {
            if (!string.IsNullOrEmpty(journalToOpen))
            {
                if (System.IO.File.Exists(journalToOpen))
                {
                    controller.OpenJournal(journalToOpen);
                }
            }
        }

        void CheckValidLicense()
        {
            try
            {
                this.license = LicenseManager.Validate(this.GetType(), this);
                return;
            }
            catch (LicenseException)
            {
                dlgEnterLicense dlg = new dlgEnterLicense(this.GetType(), this);
                if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
                {
                    try
                    {
                        if (string.IsNullOrEmpty(dlg.LicenseString))
                        {
                            Application.Exit();
                        }
                        else
                        {
                            EvaluationLicenseProvider.WriteLicenseStringToFile(
                                EvaluationLicenseProvider.GetLicenseFilePath(this.GetType()), dlg.LicenseString);

                            this.license = LicenseManager.Validate(this.GetType(), this);
                        }

                        if (this.license == null)
                        {
                            Application.Exit();
                        }
                    }
                    catch (LicenseException)
                    {
                        Application.Exit();
                    }
                }
                else
                {
                    Application.Exit();
                }
            }

        }

        void ClearErrorLog()
        {
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(SettingsManager.LogFile);
                if (System.IO.File.Exists(SettingsManager.LogFile))
                {
                    if (fi.Length != 0)
                    {
                        System.IO.File.Delete(SettingsManager.LogFile);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
        }

        void LoadUserSettings()
        {
            this.LoadWindowPositionAndSize();

            SettingsManager.UserSettings.AutoSave = SeldeTia.Properties.Settings.Default.AutoSave;
            SettingsManager.UserSettings.AutoSaveInterval = SeldeTia.Properties.Settings.Default.AutoSaveInterval;
            SettingsManager.UserSettings.UserEmailValidation = SeldeTia.Properties.Settings.Default.UserEmailValidation;
            SettingsManager.UserSettings.EmailValidationTypeIndex = SeldeTia.Properties.Settings.Default.EmailValidationTypeIndex;
            SettingsManager.UserSettings.DatabaseCompression = SeldeTia.Properties.Settings.Default.DatabaseCompression;
            SettingsManager.UserSettings.ResetUI = SeldeTia.Properties.Settings.Default.ResetUIOnExit;
            SettingsManager.UserSettings.ReportErrors = SeldeTia.Properties.Settings.Default.LogErrors;
        }

        void InitController()
        {
            this.controller.Init(this.commandProcessor, this.workArea, this.journalExplorerBar1);
        }

        void LoadWindowPositionAndSize()
        {
            this.StartPosition = FormStartPosition.Manual;
            this.Size = SeldeTia.Properties.Settings.Default.LastWindowSize;
            this.Location = SeldeTia.Properties.Settings.Default.LastWindowPosition;
            this.WindowState = SeldeTia.Properties.Settings.Default.LastWindowState;
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.controller.ActiveJournal != null)
            {
                this.controller.CloseJournal();
            }
        }

        private void frmMain_Closing(object sender, CancelEventArgs e)
        {
            this.controller.IsApplicationClosing = true;
            this.SaveOpenItems();

            if (SettingsManager.ResetUIOnExit)
            {
                ResetUserSettingsForUI();
            }
            else
            {
                this.SaveUserSettings();
            }

            try
            {
                this.CheckErrorLog();
                this.ClearErrorLog();
            }
            catch (Exception ex)
            {
                if (SettingsManager.LogErrors)
                {
                    System.IO.File.AppendAllText(SettingsManager.LogFile, Environment.NewLine + ex.Message);
                }
            }
        }
    }
}
