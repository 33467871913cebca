using Microsoft.ApplicationBlocks.ExceptionManagement;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace SeldeTia
{
    /// <summary>
    /// The callazo.4.life system.
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton DateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance Appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinDock.DockAreaPane DockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("bc23f5f4-9919-4e42-aa0c-11fbb8d94915"));
            Infragistics.Win.UltraWinDock.DockableControlPane DockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("319bdb1b-8c8c-4bc8-8401-1bb29466da4f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("bc23f5f4-9919-4e42-aa0c-11fbb8d94915"), -1);
            Infragistics.Win.UltraWinToolbars.OptionSet NavigationOptions = new Infragistics.Win.UltraWinToolbars.OptionSet("NavigationOptions");
            Infragistics.Win.UltraWinToolbars.OptionSet BrowseOptions = new Infragistics.Win.UltraWinToolbars.OptionSet("BrowseOptions");
            Infragistics.Win.UltraWinToolbars.UltraToolbar MainMenubar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenubar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuFile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuView");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuDay = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuDay");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Topic = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Topic");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool InfoType = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("InfoType");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuNavigate = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuNavigate");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuTools");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuHelp = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuHelp");
            Infragistics.Win.UltraWinToolbars.UltraToolbar NavigationBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("NavigationBar");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool MonthCalendarCombo = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("MonthCalendarCombo");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateFirstDay = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateFirstDay", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigateBackOneDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("NavigateBackOneDay");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateToday = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateToday", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigateForwardOneDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("NavigateForwardOneDay");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateLastDay = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateLastDay", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool NavigationOptions1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NavigationOptions");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool BrowseOptions1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("BrowseOptions");
            Infragistics.Win.UltraWinToolbars.UltraToolbar CommandBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("CommandBar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpNew = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpNew");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpDelete = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpDelete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpRename = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpRename");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpClose = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpClose");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpSave = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpSave");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpPrint = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpPrint");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpExport = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpExport");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpImport = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpImport");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ConfigurationBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ConfigurationBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool Logon = new Infragistics.Win.UltraWinToolbars.ButtonTool("Logon");
            Infragistics.Win.UltraWinToolbars.ButtonTool LockProgram = new Infragistics.Win.UltraWinToolbars.ButtonTool("LockProgram");
            Infragistics.Win.UltraWinToolbars.ButtonTool Users = new Infragistics.Win.UltraWinToolbars.ButtonTool("Users");
            Infragistics.Win.UltraWinToolbars.ButtonTool Options = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool ControlContainerToolDTP = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainerToolDTP");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuFile1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool NewJournal = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool OpenJournal = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool CloseJournal = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveJournal = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveJournalAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveJournalAs");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintJournal = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool BackupJournal = new Infragistics.Win.UltraWinToolbars.ButtonTool("BackupJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool RestoreJournal = new Infragistics.Win.UltraWinToolbars.ButtonTool("RestoreJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportJournal = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool ImportJournal = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImportJournal");
            Infragistics.Win.UltraWinToolbars.ListTool MRUList = new Infragistics.Win.UltraWinToolbars.ListTool("MRUList");
            Infragistics.Win.UltraWinToolbars.ButtonTool Exit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuView1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuView");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StatusBar = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StatusBar", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool JournalExplorer = new Infragistics.Win.UltraWinToolbars.StateButtonTool("JournalExplorer", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuDay1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool CloseDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool CloseDayAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseDayAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveDayAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveDayAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteActiveDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteActiveDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteSelectedDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteSelectedDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportDay");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuItem1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteActiveItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteActiveItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool CopyItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuSearch = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuSearch");
            Infragistics.Win.Appearance Appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool BuildIndex = new Infragistics.Win.UltraWinToolbars.ButtonTool("BuildIndex");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteIndex = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteIndex");
            Infragistics.Win.UltraWinToolbars.ButtonTool CompressIndex = new Infragistics.Win.UltraWinToolbars.ButtonTool("CompressIndex");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuNavigate1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuNavigate");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateFirstDay1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateFirstDay", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigateBackOneDay1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NavigateBackOneDay");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateToday1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateToday", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigateForwardOneDay1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NavigateForwardOneDay");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateLastDay1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateLastDay", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool NavigationOptions2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NavigationOptions");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool BrowseOptions2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("BrowseOptions");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuTools1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuTools");
            Infragistics.Win.UltraWinToolbars.ButtonTool Users1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Users");
            Infragistics.Win.UltraWinToolbars.ButtonTool Options1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Security = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Security");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool SearchIndex = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SearchIndex");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuHelp1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuHelp");
            Infragistics.Win.UltraWinToolbars.ButtonTool ReferenceManual = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReferenceManual");
            Infragistics.Win.UltraWinToolbars.ButtonTool WebSite = new Infragistics.Win.UltraWinToolbars.ButtonTool("WebSite");
            Infragistics.Win.UltraWinToolbars.ButtonTool WebSupport = new Infragistics.Win.UltraWinToolbars.ButtonTool("WebSupport");
            Infragistics.Win.UltraWinToolbars.ButtonTool WebFAQ = new Infragistics.Win.UltraWinToolbars.ButtonTool("WebFAQ");
            Infragistics.Win.UltraWinToolbars.ButtonTool WebFeedback = new Infragistics.Win.UltraWinToolbars.ButtonTool("WebFeedback");
            Infragistics.Win.UltraWinToolbars.ButtonTool WebOrder = new Infragistics.Win.UltraWinToolbars.ButtonTool("WebOrder");
            Infragistics.Win.UltraWinToolbars.ButtonTool About = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.ButtonTool NewJournal1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewJournal");
            Infragistics.Win.Appearance Appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool OpenJournal1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool CloseJournal1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveJournal1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveJournal");
            Infragistics.Win.Appearance Appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveJournalAs1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveJournalAs");
            Infragistics.Win.UltraWinToolbars.ButtonTool PageSetup = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageSetup");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintPreview = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreview");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintJournal1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintJournal");
            Infragistics.Win.Appearance Appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameJournal = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool RestoreJournal1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RestoreJournal");
            Infragistics.Win.Appearance Appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportJournal1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportJournal");
            Infragistics.Win.Appearance Appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Exit1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool CloseDay1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveDay1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateDay1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateDay");
            Infragistics.Win.Appearance Appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteActiveDay1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteActiveDay");
            Infragistics.Win.Appearance Appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameDay1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameDay");
            Infragistics.Win.Appearance Appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintDay1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportDay1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateItem");
            Infragistics.Win.Appearance Appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteAnyItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteAnyItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteActiveItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteActiveItem");
            Infragistics.Win.Appearance Appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameAnyItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameAnyItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameItem");
            Infragistics.Win.Appearance Appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool CopyItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool SearchWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("SearchWindow");
            Infragistics.Win.UltraWinToolbars.ButtonTool BuildIndex1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BuildIndex");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteIndex1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteIndex");
            Infragistics.Win.UltraWinToolbars.ButtonTool CompressIndex1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CompressIndex");
            Infragistics.Win.UltraWinToolbars.ButtonTool ReferenceManual1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReferenceManual");
            Infragistics.Win.UltraWinToolbars.ButtonTool UserGuide = new Infragistics.Win.UltraWinToolbars.ButtonTool("UserGuide");
            Infragistics.Win.UltraWinToolbars.ButtonTool TipOfDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("TipOfDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool About1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.ButtonTool WebSite1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WebSite");
            Infragistics.Win.UltraWinToolbars.ButtonTool WebOrder1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WebOrder");
            Infragistics.Win.UltraWinToolbars.ButtonTool UnlockUpgrade = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnlockUpgrade");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigateBackOneDay2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NavigateBackOneDay");
            Infragistics.Win.Appearance Appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigateForwardOneDay2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NavigateForwardOneDay");
            Infragistics.Win.Appearance Appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool NavigationOptions3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NavigationOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateIgnore = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateIgnore", "NavigationOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateAsk = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateAsk", "NavigationOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateCreateDefault = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateCreateDefault", "NavigationOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateCreateSelect = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateCreateSelect", "NavigationOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateClosest = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateClosest", "NavigationOptions");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool InfoType1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("InfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateInfoType = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateInfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteInfoType = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteInfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteAnyInfoType = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteAnyInfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameInfoType = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameInfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameAnyInfoType = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameAnyInfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintInfoType = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintInfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportInfoType = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportInfoType");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Topic1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Topic");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateTopic = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteTopic = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteAnyTopic = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteAnyTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameTopic = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameAnyTopic = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameAnyTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintTopic = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportTopic = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportTopic");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool NewItemMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewItemMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameSelectedDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameSelectedDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteSelectedDay1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteSelectedDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateTopic1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateTopic");
            Infragistics.Win.Appearance Appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteTopic1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTopic");
            Infragistics.Win.Appearance Appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteAnyTopic1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteAnyTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameTopic1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameTopic");
            Infragistics.Win.Appearance Appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameAnyTopic1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameAnyTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintTopic1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportTopic1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateInfoType1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateInfoType");
            Infragistics.Win.Appearance Appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteInfoType1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteInfoType");
            Infragistics.Win.Appearance Appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteAnyInfoType1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteAnyInfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameInfoType1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameInfoType");
            Infragistics.Win.Appearance Appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameAnyInfoType1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameAnyInfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintInfoType1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintInfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportInfoType1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportInfoType");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool BrowseOptions3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("BrowseOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool BrowseCreateTabs = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BrowseCreateTabs", "BrowseOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool BrowseReuseTabs = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BrowseReuseTabs", "BrowseOptions");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpNew1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpNew");
            Infragistics.Win.Appearance Appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateDay2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateTopic2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateInfoType2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateInfoType");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpDelete1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpDelete");
            Infragistics.Win.Appearance Appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteActiveItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteActiveItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteActiveDay2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteActiveDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteTopic2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteInfoType2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteInfoType");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpRename1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpRename");
            Infragistics.Win.Appearance Appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameDay2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameTopic2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool RenameInfoType2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameInfoType");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpClose1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpClose");
            Infragistics.Win.Appearance Appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool CloseDay2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool CloseDayAll2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseDayAll");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpSave1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpSave");
            Infragistics.Win.Appearance Appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveDay2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveDayAll2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveDayAll");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpPrint1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpPrint");
            Infragistics.Win.Appearance Appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintDay2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintTopic2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintInfoType2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintInfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintJournal2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintJournal");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpExport1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpExport");
            Infragistics.Win.Appearance Appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportDay2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportTopic2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportTopic");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportInfoType2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportInfoType");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportJournal2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportJournal");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OpImport1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OpImport");
            Infragistics.Win.Appearance Appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ImportVersion3ItemFiles = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImportVersion3ItemFiles");
            Infragistics.Win.UltraWinToolbars.ButtonTool ImportVersion4ItemFiles = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImportVersion4ItemFiles");
            Infragistics.Win.UltraWinToolbars.ButtonTool ImportJournal2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImportJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool CloseDayAll1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseDayAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveDayAll1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveDayAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool Users2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Users");
            Infragistics.Win.Appearance Appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Logon1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Logon");
            Infragistics.Win.Appearance Appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool LockProgram1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LockProgram");
            Infragistics.Win.Appearance Appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Options2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
            Infragistics.Win.Appearance Appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateToday2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateToday", "");
            Infragistics.Win.Appearance Appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateLastDay2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateLastDay", "");
            Infragistics.Win.Appearance Appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateFirstDay2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateFirstDay", "");
            Infragistics.Win.Appearance Appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateIgnore1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateIgnore", "NavigationOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateAsk1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateAsk", "NavigationOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateCreateDefault1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateCreateDefault", "NavigationOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateClosest1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateClosest", "NavigationOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool BrowseCreateTabs1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BrowseCreateTabs", "BrowseOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool BrowseReuseTabs1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BrowseReuseTabs", "BrowseOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavigateCreateSelect1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigateCreateSelect", "NavigationOptions");
            Infragistics.Win.UltraWinToolbars.ButtonTool ImportVersion3ItemFiles1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImportVersion3ItemFiles");
            Infragistics.Win.UltraWinToolbars.ButtonTool ThesaurusDialog = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThesaurusDialog");
            Infragistics.Win.UltraWinToolbars.ButtonTool BackupJournal1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BackupJournal");
            Infragistics.Win.UltraWinToolbars.ListTool MRUList1 = new Infragistics.Win.UltraWinToolbars.ListTool("MRUList");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool MonthCalendarCombo1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("MonthCalendarCombo");
            Infragistics.Win.UltraWinToolbars.ButtonTool ImportJournal1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImportJournal");
            Infragistics.Win.Appearance Appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StatusBar1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StatusBar", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool JournalExplorer1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("JournalExplorer", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Security1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Security");
            Infragistics.Win.UltraWinToolbars.ButtonTool Logon2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Logon");
            Infragistics.Win.UltraWinToolbars.ButtonTool LockProgram2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LockProgram");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool SearchIndex1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SearchIndex");
            Infragistics.Win.UltraWinToolbars.ButtonTool BuildIndex2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BuildIndex");
            Infragistics.Win.UltraWinToolbars.ButtonTool CompressIndex2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CompressIndex");
            Infragistics.Win.UltraWinToolbars.ButtonTool DeleteIndex2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteIndex");
            Infragistics.Win.UltraWinToolbars.ButtonTool WebSupport1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WebSupport");
            Infragistics.Win.UltraWinToolbars.ButtonTool WebFeedback1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WebFeedback");
            Infragistics.Win.UltraWinToolbars.ButtonTool WebFAQ1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WebFAQ");
            Infragistics.Win.UltraWinToolbars.ButtonTool ImportVersion4ItemFiles1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImportVersion4ItemFiles");
            this.journalExplorerBar1 = new SeldeTia.UIContainers.JournalExplorerBar();
            this.ultraCalendarCombo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this.imageListToolbarsSmall = new System.Windows.Forms.ImageList(this.components);
            this.MainStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._frmMainUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmMainUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmMainUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmMainUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmMainAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this._frmMain_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.MainToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmMain_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmMain_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmMain_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.timerFTSIndexing = new System.Windows.Forms.Timer(this.components);
            this.timerAutoSave = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo1)).BeginInit();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // journalExplorerBar1
            // 
            this.journalExplorerBar1.AutoScroll = true;
            this.journalExplorerBar1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.journalExplorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.journalExplorerBar1.Location = new System.Drawing.Point(0, 23);
            this.journalExplorerBar1.Name = "journalExplorerBar1";
            this.journalExplorerBar1.Size = new System.Drawing.Size(252, 369);
            this.journalExplorerBar1.TabIndex = 1;
            // 
            // ultraCalendarCombo1
            // 
            this.ultraCalendarCombo1.CalendarInfo = this.ultraCalendarInfo1;
            this.ultraCalendarCombo1.CalendarLook = this.ultraCalendarLook1;
            this.ultraCalendarCombo1.DateButtons.Add(DateButton1);
            this.ultraCalendarCombo1.Format = "D";
            this.ultraCalendarCombo1.Location = new System.Drawing.Point(38, 28);
            this.ultraCalendarCombo1.MonthDimensions = new System.Drawing.Size(2, 1);
            this.ultraCalendarCombo1.Name = "ultraCalendarCombo1";
            this.ultraCalendarCombo1.NonAutoSizeHeight = 23;
            this.ultraCalendarCombo1.NullDateLabel = "(No active date)";
            this.ultraCalendarCombo1.Size = new System.Drawing.Size(247, 25);
            this.ultraCalendarCombo1.TabIndex = 1;
            this.ultraCalendarCombo1.Value = ((object)(resources.GetObject("ultraCalendarCombo1.Value")));
            this.ultraCalendarCombo1.WeekNumbersVisible = true;
            this.ultraCalendarCombo1.AfterCloseUp += new System.EventHandler(this.ultraCalendarCombo1_AfterCloseUp);
            this.ultraCalendarCombo1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraCalendarCombo1_KeyPress);
            // 
            // ultraCalendarInfo1
            // 
            this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
            this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
            // 
            // ultraCalendarLook1
            // 
            Appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            Appearance1.ForeColor = System.Drawing.Color.White;
            this.ultraCalendarLook1.ActiveDayAppearance = Appearance1;
            this.ultraCalendarLook1.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007;
            // 
            // imageListToolbarsSmall
            // 
            this.imageListToolbarsSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbarsSmall.ImageStream")));
            this.imageListToolbarsSmall.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListToolbarsSmall.Images.SetKeyName(0, "");
            this.imageListToolbarsSmall.Images.SetKeyName(1, "");
            this.imageListToolbarsSmall.Images.SetKeyName(2, "");
            this.imageListToolbarsSmall.Images.SetKeyName(3, "");
            this.imageListToolbarsSmall.Images.SetKeyName(4, "");
            this.imageListToolbarsSmall.Images.SetKeyName(5, "");
            this.imageListToolbarsSmall.Images.SetKeyName(6, "");
            this.imageListToolbarsSmall.Images.SetKeyName(7, "");
            this.imageListToolbarsSmall.Images.SetKeyName(8, "");
            this.imageListToolbarsSmall.Images.SetKeyName(9, "");
            this.imageListToolbarsSmall.Images.SetKeyName(10, "");
            this.imageListToolbarsSmall.Images.SetKeyName(11, "");
            this.imageListToolbarsSmall.Images.SetKeyName(12, "");
            this.imageListToolbarsSmall.Images.SetKeyName(13, "");
            this.imageListToolbarsSmall.Images.SetKeyName(14, "");
            this.imageListToolbarsSmall.Images.SetKeyName(15, "");
            this.imageListToolbarsSmall.Images.SetKeyName(16, "");
            this.imageListToolbarsSmall.Images.SetKeyName(17, "");
            this.imageListToolbarsSmall.Images.SetKeyName(18, "");
            this.imageListToolbarsSmall.Images.SetKeyName(19, "");
            this.imageListToolbarsSmall.Images.SetKeyName(20, "");
            this.imageListToolbarsSmall.Images.SetKeyName(21, "");
            this.imageListToolbarsSmall.Images.SetKeyName(22, "");
            this.imageListToolbarsSmall.Images.SetKeyName(23, "");
            this.imageListToolbarsSmall.Images.SetKeyName(24, "");
            this.imageListToolbarsSmall.Images.SetKeyName(25, "");
            this.imageListToolbarsSmall.Images.SetKeyName(26, "");
            this.imageListToolbarsSmall.Images.SetKeyName(27, "");
            this.imageListToolbarsSmall.Images.SetKeyName(28, "");
            this.imageListToolbarsSmall.Images.SetKeyName(29, "");
            this.imageListToolbarsSmall.Images.SetKeyName(30, "");
            this.imageListToolbarsSmall.Images.SetKeyName(31, "");
            this.imageListToolbarsSmall.Images.SetKeyName(32, "");
            this.imageListToolbarsSmall.Images.SetKeyName(33, "");
            this.imageListToolbarsSmall.Images.SetKeyName(34, "");
            this.imageListToolbarsSmall.Images.SetKeyName(35, "");
            this.imageListToolbarsSmall.Images.SetKeyName(36, "");
            this.imageListToolbarsSmall.Images.SetKeyName(37, "");
            this.imageListToolbarsSmall.Images.SetKeyName(38, "");
            this.imageListToolbarsSmall.Images.SetKeyName(39, "");
            this.imageListToolbarsSmall.Images.SetKeyName(40, "");
            this.imageListToolbarsSmall.Images.SetKeyName(41, "");
            this.imageListToolbarsSmall.Images.SetKeyName(42, "");
            this.imageListToolbarsSmall.Images.SetKeyName(43, "");
            this.imageListToolbarsSmall.Images.SetKeyName(44, "");
            this.imageListToolbarsSmall.Images.SetKeyName(45, "");
            this.imageListToolbarsSmall.Images.SetKeyName(46, "");
            this.imageListToolbarsSmall.Images.SetKeyName(47, "");
            this.imageListToolbarsSmall.Images.SetKeyName(48, "");
            this.imageListToolbarsSmall.Images.SetKeyName(49, "");
            // 
            // MainStatusBar
            // 
            this.MainStatusBar.Location = new System.Drawing.Point(0, 548);
            this.MainStatusBar.Name = "MainStatusBar";
            UltraStatusPanel1.Key = "Marquee";
            UltraStatusPanel1.MarqueeInfo.MarqueeScrollAmount = 8;
            UltraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Marquee;
            UltraStatusPanel1.Text = "Building full-text search index in the background";
            UltraStatusPanel1.ToolTipText = "You can continue with your work";
            UltraStatusPanel1.Visible = false;
            UltraStatusPanel1.Width = 200;
            UltraStatusPanel1.WrapText = Infragistics.Win.DefaultableBoolean.False;
            UltraStatusPanel2.Key = "Progress";
            UltraStatusPanel2.ProgressBarInfo.ShowLabel = false;
            UltraStatusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ProgressBar;
            UltraStatusPanel2.ToolTipText = "You can continue with your work";
            UltraStatusPanel2.Visible = false;
            UltraStatusPanel2.Width = 150;
            this.MainStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            UltraStatusPanel1,
            UltraStatusPanel2});
            this.MainStatusBar.Size = new System.Drawing.Size(904, 26);
            this.MainStatusBar.TabIndex = 33;
            this.MainStatusBar.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.ultraCalendarCombo1);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(257, 156);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(647, 392);
            this.MainPanel.TabIndex = 53;
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "callazo.4.life";
            this.notifyIcon.Visible = true;
            this.notifyIcon.Click += new System.EventHandler(this.notifyIcon_Click);
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.VS2005;
            DockableControlPane1.Control = this.journalExplorerBar1;
            DockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(128, 128, 192, 360);
            DockableControlPane1.Size = new System.Drawing.Size(100, 100);
            DockableControlPane1.Text = "Journal Explorer";
            DockableControlPane1.TextTab = "";
            DockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            DockableControlPane1});
            DockAreaPane1.Size = new System.Drawing.Size(252, 392);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            DockAreaPane1});
            this.ultraDockManager1.DragIndicatorStyle = Infragistics.Win.UltraWinDock.DragIndicatorStyle.WindowsMessenger;
            this.ultraDockManager1.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.TransparentWindow;
            this.ultraDockManager1.HostControl = (System.Windows.Forms.ContainerControl)(this);
            this.ultraDockManager1.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.VisualStudio2005;
            this.ultraDockManager1.SaveSettings = true;
            this.ultraDockManager1.SaveSettingsFormat = Infragistics.Win.SaveSettingsFormat.Xml;
            this.ultraDockManager1.SettingsKey = "FormMain.ultraDockManager1";
            this.ultraDockManager1.ShowCloseButton = false;
            this.ultraDockManager1.ShowMenuButton = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDockManager1.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio;
            this.ultraDockManager1.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2005DocumentHost;
            // 
            // _frmMainUnpinnedTabAreaLeft
            // 
            this._frmMainUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._frmMainUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmMainUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 156);
            this._frmMainUnpinnedTabAreaLeft.Name = "_frmMainUnpinnedTabAreaLeft";
            this._frmMainUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._frmMainUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 392);
            this._frmMainUnpinnedTabAreaLeft.TabIndex = 68;
            // 
            // _frmMainUnpinnedTabAreaRight
            // 
            this._frmMainUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._frmMainUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmMainUnpinnedTabAreaRight.Location = new System.Drawing.Point(904, 156);
            this._frmMainUnpinnedTabAreaRight.Name = "_frmMainUnpinnedTabAreaRight";
            this._frmMainUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._frmMainUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 392);
            this._frmMainUnpinnedTabAreaRight.TabIndex = 69;
            // 
            // _frmMainUnpinnedTabAreaTop
            // 
            this._frmMainUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._frmMainUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmMainUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 156);
            this._frmMainUnpinnedTabAreaTop.Name = "_frmMainUnpinnedTabAreaTop";
            this._frmMainUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._frmMainUnpinnedTabAreaTop.Size = new System.Drawing.Size(904, 0);
            this._frmMainUnpinnedTabAreaTop.TabIndex = 70;
            // 
            // _frmMainUnpinnedTabAreaBottom
            // 
            this._frmMainUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._frmMainUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmMainUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 548);
            this._frmMainUnpinnedTabAreaBottom.Name = "_frmMainUnpinnedTabAreaBottom";
            this._frmMainUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._frmMainUnpinnedTabAreaBottom.Size = new System.Drawing.Size(904, 0);
            this._frmMainUnpinnedTabAreaBottom.TabIndex = 71;
            // 
            // _frmMainAutoHideControl
            // 
            this._frmMainAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmMainAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._frmMainAutoHideControl.Name = "_frmMainAutoHideControl";
            this._frmMainAutoHideControl.Owner = this.ultraDockManager1;
            this._frmMainAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._frmMainAutoHideControl.TabIndex = 72;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 156);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(257, 392);
            this.windowDockingArea1.TabIndex = 77;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.journalExplorerBar1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(252, 392);
            this.dockableWindow1.TabIndex = 82;
            // 
            // _frmMain_Toolbars_Dock_Area_Top
            // 
            this._frmMain_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmMain_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmMain_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmMain_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmMain_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmMain_Toolbars_Dock_Area_Top.Name = "_frmMain_Toolbars_Dock_Area_Top";
            this._frmMain_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(904, 156);
            this._frmMain_Toolbars_Dock_Area_Top.ToolbarsManager = this.MainToolbarsManager;
            // 
            // MainToolbarsManager
            // 
            this.MainToolbarsManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.True;
            this.MainToolbarsManager.DesignerFlags = 1;
            this.MainToolbarsManager.DockWithinContainer = this;
            this.MainToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.MainToolbarsManager.ImageListSmall = this.imageListToolbarsSmall;
            this.MainToolbarsManager.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Fade;
            NavigationOptions.AllowAllUp = false;
            BrowseOptions.AllowAllUp = false;
            this.MainToolbarsManager.OptionSets.Add(NavigationOptions);
            this.MainToolbarsManager.OptionSets.Add(BrowseOptions);
            this.MainToolbarsManager.ShowFullMenusDelay = 500;
            this.MainToolbarsManager.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.True;
            this.MainToolbarsManager.ShowShortcutsInToolTips = true;
            this.MainToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.VisualStudio2005;
            MainMenubar.DockedColumn = 0;
            MainMenubar.DockedRow = 0;
            MainMenubar.FloatingLocation = new System.Drawing.Point(558, 383);
            MainMenubar.FloatingSize = new System.Drawing.Size(405, 42);
            MainMenubar.IsMainMenuBar = true;
            MainMenubar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            mnuFile,
            mnuView,
            mnuDay,
            Topic,
            InfoType,
            mnuItem,
            mnuNavigate,
            mnuTools,
            mnuHelp});
            MainMenubar.Text = "Main Menu";
            NavigationBar.DockedColumn = 0;
            NavigationBar.DockedRow = 3;
            MonthCalendarCombo.CanSetWidth = true;
            MonthCalendarCombo.ControlName = "ultraCalendarCombo1";
            MonthCalendarCombo.InstanceProps.Width = 247;
            NavigateFirstDay.InstanceProps.IsFirstInGroup = true;
            NavigationOptions1.InstanceProps.IsFirstInGroup = true;
            NavigationBar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MonthCalendarCombo,
            NavigateFirstDay,
            NavigateBackOneDay,
            NavigateToday,
            NavigateForwardOneDay,
            NavigateLastDay,
            NavigationOptions1,
            BrowseOptions1});
            NavigationBar.Text = "Navigation Bar";
            CommandBar.DockedColumn = 0;
            CommandBar.DockedRow = 1;
            CommandBar.FloatingSize = new System.Drawing.Size(193, 24);
            OpNew.InstanceProps.IsFirstInGroup = true;
            OpClose.InstanceProps.IsFirstInGroup = true;
            OpExport.InstanceProps.IsFirstInGroup = true;
            OpImport.InstanceProps.Caption = "Impo&rt";
            CommandBar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            OpNew,
            OpDelete,
            OpRename,
            OpClose,
            OpSave,
            OpPrint,
            OpExport,
            OpImport});
            CommandBar.Text = "Command Bar";
            ConfigurationBar.DockedColumn = 0;
            ConfigurationBar.DockedRow = 2;
            ConfigurationBar.FloatingSize = new System.Drawing.Size(188, 24);
            ConfigurationBar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Logon,
            LockProgram,
            Users,
            Options});
            ConfigurationBar.Text = "Configuration Bar";
            this.MainToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            MainMenubar,
            NavigationBar,
            CommandBar,
            ConfigurationBar});
            ControlContainerToolDTP.CanSetWidth = true;
            ControlContainerToolDTP.SharedPropsInternal.Caption = "ControlContainerToolDTP";
            ControlContainerToolDTP.SharedPropsInternal.Category = "Navigation";
            mnuFile1.SharedPropsInternal.Caption = "&Journal";
            mnuFile1.SharedPropsInternal.Category = "File";
            SaveJournal.InstanceProps.IsFirstInGroup = true;
            PrintJournal.InstanceProps.IsFirstInGroup = true;
            BackupJournal.InstanceProps.IsFirstInGroup = true;
            ImportJournal.InstanceProps.Caption = "&Import Journal...";
            Exit.InstanceProps.IsFirstInGroup = true;
            mnuFile1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            NewJournal,
            OpenJournal,
            CloseJournal,
            SaveJournal,
            SaveJournalAs,
            PrintJournal,
            BackupJournal,
            RestoreJournal,
            ExportJournal,
            ImportJournal,
            MRUList,
            Exit});
            mnuView1.SharedPropsInternal.Caption = "&View";
            mnuView1.SharedPropsInternal.Category = "View";
            StatusBar.Checked = true;
            StatusBar.InstanceProps.IsFirstInGroup = true;
            StatusBar.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            JournalExplorer.Checked = true;
            JournalExplorer.InstanceProps.IsFirstInGroup = true;
            JournalExplorer.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            mnuView1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            StatusBar,
            JournalExplorer});
            mnuDay1.SharedPropsInternal.Caption = "&Day";
            mnuDay1.SharedPropsInternal.Category = "Day";
            SaveDay.InstanceProps.IsFirstInGroup = true;
            CreateDay.InstanceProps.IsFirstInGroup = true;
            DeleteActiveDay.InstanceProps.IsFirstInGroup = true;
            RenameDay.InstanceProps.IsFirstInGroup = true;
            PrintDay.InstanceProps.IsFirstInGroup = true;
            mnuDay1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            CloseDay,
            CloseDayAll,
            SaveDay,
            SaveDayAll,
            CreateDay,
            DeleteActiveDay,
            DeleteSelectedDay,
            RenameDay,
            PrintDay,
            ExportDay});
            mnuItem1.SharedPropsInternal.Caption = "&Item";
            mnuItem1.SharedPropsInternal.Category = "Item";
            DeleteActiveItem.InstanceProps.IsFirstInGroup = true;
            RenameItem.InstanceProps.IsFirstInGroup = true;
            CopyItem.InstanceProps.IsFirstInGroup = true;
            mnuItem1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            CreateItem,
            DeleteActiveItem,
            RenameItem,
            CopyItem,
            PrintItem,
            ExportItem});
            Appearance8.Image = 26;
            mnuSearch.SharedPropsInternal.AppearancesSmall.Appearance = Appearance8;
            mnuSearch.SharedPropsInternal.Caption = "Search";
            mnuSearch.SharedPropsInternal.Category = "Search";
            BuildIndex.InstanceProps.IsFirstInGroup = true;
            mnuSearch.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            BuildIndex,
            DeleteIndex,
            CompressIndex});
            mnuNavigate1.SharedPropsInternal.Caption = "&Navigation";
            mnuNavigate1.SharedPropsInternal.Category = "Navigation";
            mnuNavigate1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            NavigateFirstDay1,
            NavigateBackOneDay1,
            NavigateToday1,
            NavigateForwardOneDay1,
            NavigateLastDay1,
            NavigationOptions2,
            BrowseOptions2});
            mnuTools1.SharedPropsInternal.Caption = "T&ools";
            mnuTools1.SharedPropsInternal.Category = "Tools";
            mnuTools1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Users1,
            Options1,
            Security,
            SearchIndex});
            mnuHelp1.SharedPropsInternal.Caption = "&Help";
            mnuHelp1.SharedPropsInternal.Category = "Help";
            WebSite.InstanceProps.IsFirstInGroup = true;
            WebOrder.InstanceProps.IsFirstInGroup = true;
            About.InstanceProps.IsFirstInGroup = true;
            mnuHelp1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ReferenceManual,
            WebSite,
            WebSupport,
            WebFAQ,
            WebFeedback,
            WebOrder,
            About});
            Appearance9.Image = 47;
            NewJournal1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance9;
            NewJournal1.SharedPropsInternal.Caption = "&New Journal...";
            NewJournal1.SharedPropsInternal.Category = "File";
            OpenJournal1.SharedPropsInternal.Caption = "&Open Journal...";
            OpenJournal1.SharedPropsInternal.Category = "File";
            OpenJournal1.SharedPropsInternal.ToolTipText = "Open an existing journal";
            CloseJournal1.SharedPropsInternal.Caption = "&Close Journal";
            CloseJournal1.SharedPropsInternal.Category = "File";
            Appearance28.Image = 23;
            SaveJournal1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance28;
            SaveJournal1.SharedPropsInternal.Caption = "&Save Journal";
            SaveJournal1.SharedPropsInternal.Category = "File";
            SaveJournalAs1.SharedPropsInternal.Caption = "Save Journal &As...";
            SaveJournalAs1.SharedPropsInternal.Category = "File";
            PageSetup.SharedPropsInternal.Caption = "Page Set&up...";
            PageSetup.SharedPropsInternal.Category = "File";
            PrintPreview.SharedPropsInternal.Caption = "Print Pre&view (Active item)...";
            PrintPreview.SharedPropsInternal.Category = "File";
            Appearance29.Image = 39;
            PrintJournal1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance29;
            PrintJournal1.SharedPropsInternal.Caption = "&Print Journal...";
            PrintJournal1.SharedPropsInternal.Category = "File";
            RenameJournal.SharedPropsInternal.Caption = "Rename Journal...";
            RenameJournal.SharedPropsInternal.Category = "File";
            Appearance30.Image = 48;
            RestoreJournal1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance30;
            RestoreJournal1.SharedPropsInternal.Caption = "&Restore Journal...";
            RestoreJournal1.SharedPropsInternal.Category = "File";
            RestoreJournal1.SharedPropsInternal.ToolTipText = "Restore journal from previously backed up version";
            Appearance31.Image = 13;
            ExportJournal1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance31;
            ExportJournal1.SharedPropsInternal.Caption = "&Export Journal...";
            ExportJournal1.SharedPropsInternal.Category = "File";
            Exit1.SharedPropsInternal.Caption = "E&xit";
            Exit1.SharedPropsInternal.Category = "File";
            CloseDay1.SharedPropsInternal.Caption = "C&lose Active Day";
            CloseDay1.SharedPropsInternal.Category = "Day";
            CloseDay1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF4;
            SaveDay1.SharedPropsInternal.Caption = "&Save Active Day";
            SaveDay1.SharedPropsInternal.Category = "Day";
            SaveDay1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            Appearance32.Image = 37;
            CreateDay1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance32;
            CreateDay1.SharedPropsInternal.Caption = "&Create Day";
            CreateDay1.SharedPropsInternal.Category = "Day";
            CreateDay1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            CreateDay1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftN;
            Appearance33.Image = 38;
            DeleteActiveDay1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance33;
            DeleteActiveDay1.SharedPropsInternal.Caption = "&Delete Active Day";
            DeleteActiveDay1.SharedPropsInternal.Category = "Day";
            DeleteActiveDay1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF7;
            Appearance34.Image = 45;
            RenameDay1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance34;
            RenameDay1.SharedPropsInternal.Caption = "&Move Active Day...";
            RenameDay1.SharedPropsInternal.Category = "Day";
            RenameDay1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF3;
            PrintDay1.SharedPropsInternal.Caption = "&Print Active Day";
            PrintDay1.SharedPropsInternal.Category = "Day";
            ExportDay1.SharedPropsInternal.Caption = "E&xport Active Day...";
            ExportDay1.SharedPropsInternal.Category = "Day";
            Appearance35.Image = 15;
            CreateItem1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance35;
            CreateItem1.SharedPropsInternal.Caption = "&Create Item...";
            CreateItem1.SharedPropsInternal.Category = "Item";
            CreateItem1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            DeleteAnyItem.SharedPropsInternal.Caption = "Delete Selected Item...";
            DeleteAnyItem.SharedPropsInternal.Category = "Item";
            Appearance36.Image = 16;
            DeleteActiveItem1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance36;
            DeleteActiveItem1.SharedPropsInternal.Caption = "&Delete Active Item";
            DeleteActiveItem1.SharedPropsInternal.Category = "Item";
            DeleteActiveItem1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF7;
            RenameAnyItem.SharedPropsInternal.Caption = "Modify Selected Item...";
            RenameAnyItem.SharedPropsInternal.Category = "Item";
            Appearance37.Image = 18;
            RenameItem1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance37;
            RenameItem1.SharedPropsInternal.Caption = "&Modify Active Item...";
            RenameItem1.SharedPropsInternal.Category = "Item";
            RenameItem1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF3;
            CopyItem1.SharedPropsInternal.Caption = "C&opy Active Item Content";
            CopyItem1.SharedPropsInternal.Category = "Item";
            PrintItem1.SharedPropsInternal.Caption = "&Print Active Item";
            PrintItem1.SharedPropsInternal.Category = "Item";
            PrintItem1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            ExportItem1.SharedPropsInternal.Caption = "E&xport Active Item...";
            ExportItem1.SharedPropsInternal.Category = "Item";
            SearchWindow.SharedPropsInternal.Caption = "Search Window";
            SearchWindow.SharedPropsInternal.Category = "Search";
            BuildIndex1.SharedPropsInternal.Caption = "&Build Index";
            BuildIndex1.SharedPropsInternal.Category = "Search";
            DeleteIndex1.SharedPropsInternal.Caption = "&Delete Index";
            DeleteIndex1.SharedPropsInternal.Category = "Search";
            CompressIndex1.SharedPropsInternal.Caption = "&Compress Index";
            CompressIndex1.SharedPropsInternal.Category = "Search";
            ReferenceManual1.SharedPropsInternal.Caption = "&User Manual...";
            ReferenceManual1.SharedPropsInternal.Category = "Help";
            UserGuide.SharedPropsInternal.Caption = "&User Guide...";
            UserGuide.SharedPropsInternal.Category = "Help";
            TipOfDay.SharedPropsInternal.Caption = "Tip of the Day";
            TipOfDay.SharedPropsInternal.Category = "Help";
            About1.SharedPropsInternal.Caption = "&About callazo.4.life...";
            About1.SharedPropsInternal.Category = "Help";
            WebSite1.SharedPropsInternal.Caption = "callazo.4.life &Home Page...";
            WebSite1.SharedPropsInternal.Category = "Help";
            WebOrder1.SharedPropsInternal.Caption = "&Buy callazo.4.life plugins...";
            WebOrder1.SharedPropsInternal.Category = "Help";
            UnlockUpgrade.SharedPropsInternal.Caption = "Unlock/Upgrade...";
            UnlockUpgrade.SharedPropsInternal.Category = "Help";
            Appearance38.Image = 1;
            NavigateBackOneDay2.SharedPropsInternal.AppearancesSmall.Appearance = Appearance38;
            NavigateBackOneDay2.SharedPropsInternal.Caption = "&Back One Day";
            NavigateBackOneDay2.SharedPropsInternal.Category = "Navigation";
            NavigateBackOneDay2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltLeftArrow;
            NavigateBackOneDay2.SharedPropsInternal.ToolTipText = "Go back in journal";
            Appearance39.Image = 3;
            NavigateForwardOneDay2.SharedPropsInternal.AppearancesSmall.Appearance = Appearance39;
            NavigateForwardOneDay2.SharedPropsInternal.Caption = "&Forward One Day";
            NavigateForwardOneDay2.SharedPropsInternal.Category = "Navigation";
            NavigateForwardOneDay2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltRightArrow;
            NavigateForwardOneDay2.SharedPropsInternal.ToolTipText = "Go forward in journal";
            NavigationOptions3.SharedPropsInternal.Caption = "&Navigation Options";
            NavigationOptions3.SharedPropsInternal.Category = "Navigation";
            NavigateIgnore.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            NavigateAsk.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            NavigateCreateDefault.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            NavigateCreateSelect.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            NavigateClosest.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            NavigationOptions3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            NavigateIgnore,
            NavigateAsk,
            NavigateCreateDefault,
            NavigateCreateSelect,
            NavigateClosest});
            InfoType1.SharedPropsInternal.Caption = "In&foType";
            InfoType1.SharedPropsInternal.Category = "InfoType";
            DeleteInfoType.InstanceProps.IsFirstInGroup = true;
            RenameInfoType.InstanceProps.IsFirstInGroup = true;
            PrintInfoType.InstanceProps.IsFirstInGroup = true;
            InfoType1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            CreateInfoType,
            DeleteInfoType,
            DeleteAnyInfoType,
            RenameInfoType,
            RenameAnyInfoType,
            PrintInfoType,
            ExportInfoType});
            Topic1.SharedPropsInternal.Caption = "&Topic";
            Topic1.SharedPropsInternal.Category = "Topic";
            DeleteTopic.InstanceProps.IsFirstInGroup = true;
            RenameTopic.InstanceProps.IsFirstInGroup = true;
            PrintTopic.InstanceProps.IsFirstInGroup = true;
            Topic1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            CreateTopic,
            DeleteTopic,
            DeleteAnyTopic,
            RenameTopic,
            RenameAnyTopic,
            PrintTopic,
            ExportTopic});
            NewItemMenu.SharedPropsInternal.Caption = "New Item";
            NewItemMenu.SharedPropsInternal.Category = "Item";
            RenameSelectedDay.SharedPropsInternal.Caption = "Move Selected Day...";
            RenameSelectedDay.SharedPropsInternal.Category = "Day";
            DeleteSelectedDay1.SharedPropsInternal.Caption = "Dele&te Selected Day...";
            DeleteSelectedDay1.SharedPropsInternal.Category = "Day";
            Appearance40.Image = 11;
            CreateTopic1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance40;
            CreateTopic1.SharedPropsInternal.Caption = "&Create Topic...";
            CreateTopic1.SharedPropsInternal.Category = "Topic";
            CreateTopic1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF11;
            Appearance41.Image = 12;
            DeleteTopic1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance41;
            DeleteTopic1.SharedPropsInternal.Caption = "&Delete Active Topic";
            DeleteTopic1.SharedPropsInternal.Category = "Topic";
            DeleteTopic1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF8;
            DeleteAnyTopic1.SharedPropsInternal.Caption = "Dele&te Selected Topic...";
            DeleteAnyTopic1.SharedPropsInternal.Category = "Topic";
            Appearance42.Image = 44;
            RenameTopic1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance42;
            RenameTopic1.SharedPropsInternal.Caption = "&Rename Active Topic...";
            RenameTopic1.SharedPropsInternal.Category = "Topic";
            RenameTopic1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF5;
            RenameAnyTopic1.SharedPropsInternal.Caption = "Re&name Selected Topic...";
            RenameAnyTopic1.SharedPropsInternal.Category = "Topic";
            PrintTopic1.SharedPropsInternal.Caption = "&Print Topic...";
            PrintTopic1.SharedPropsInternal.Category = "Topic";
            ExportTopic1.SharedPropsInternal.Caption = "E&xport Topic...";
            ExportTopic1.SharedPropsInternal.Category = "Topic";
            Appearance43.Image = 42;
            CreateInfoType1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance43;
            CreateInfoType1.SharedPropsInternal.Caption = "&Create InfoType...";
            CreateInfoType1.SharedPropsInternal.Category = "InfoType";
            CreateInfoType1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF11;
            Appearance44.Image = 43;
            DeleteInfoType1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance44;
            DeleteInfoType1.SharedPropsInternal.Caption = "&Delete Active InfoType";
            DeleteInfoType1.SharedPropsInternal.Category = "InfoType";
            DeleteInfoType1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF8;
            DeleteAnyInfoType1.SharedPropsInternal.Caption = "Dele&te Selected InfoType...";
            DeleteAnyInfoType1.SharedPropsInternal.Category = "InfoType";
            Appearance45.Image = 46;
            RenameInfoType1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance45;
            RenameInfoType1.SharedPropsInternal.Caption = "&Rename Active InfoType...";
            RenameInfoType1.SharedPropsInternal.Category = "InfoType";
            RenameInfoType1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF5;
            RenameAnyInfoType1.SharedPropsInternal.Caption = "Re&name Selected InfoType...";
            RenameAnyInfoType1.SharedPropsInternal.Category = "InfoType";
            PrintInfoType1.SharedPropsInternal.Caption = "&Print InfoType...";
            PrintInfoType1.SharedPropsInternal.Category = "InfoType";
            ExportInfoType1.SharedPropsInternal.Caption = "E&xport InfoType...";
            ExportInfoType1.SharedPropsInternal.Category = "InfoType";
            BrowseOptions3.SharedPropsInternal.Caption = "B&rowse Options";
            BrowseOptions3.SharedPropsInternal.Category = "Navigation";
            BrowseCreateTabs.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            BrowseReuseTabs.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            BrowseOptions3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            BrowseCreateTabs,
            BrowseReuseTabs});
            Appearance46.Image = 29;
            OpNew1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance46;
            OpNew1.SharedPropsInternal.Caption = "&Create";
            OpNew1.SharedPropsInternal.Category = "Command Bar";
            OpNew1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            OpNew1.SharedPropsInternal.ToolTipText = "Create new elements in this journal";
            CreateItem2.InstanceProps.Caption = "Create &Item...";
            CreateDay2.InstanceProps.Caption = "Create &Day";
            CreateTopic2.InstanceProps.Caption = "Create &Topic...";
            CreateTopic2.InstanceProps.IsFirstInGroup = true;
            CreateInfoType2.InstanceProps.Caption = "Create I&nfoType...";
            OpNew1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            CreateItem2,
            CreateDay2,
            CreateTopic2,
            CreateInfoType2});
            Appearance47.Image = 30;
            OpDelete1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance47;
            OpDelete1.SharedPropsInternal.Caption = "De&lete";
            OpDelete1.SharedPropsInternal.Category = "Command Bar";
            OpDelete1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            OpDelete1.SharedPropsInternal.ToolTipText = "Delete various elements of this journal";
            DeleteActiveItem2.InstanceProps.Caption = "Delete Active &Item";
            DeleteActiveDay2.InstanceProps.Caption = "Delete Active &Day";
            DeleteTopic2.InstanceProps.Caption = "Delete Active &Topic";
            DeleteTopic2.InstanceProps.IsFirstInGroup = true;
            DeleteInfoType2.InstanceProps.Caption = "Delete Active I&nfoType";
            OpDelete1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            DeleteActiveItem2,
            DeleteActiveDay2,
            DeleteTopic2,
            DeleteInfoType2});
            Appearance48.Image = 10;
            OpRename1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance48;
            OpRename1.SharedPropsInternal.Caption = "&Modify";
            OpRename1.SharedPropsInternal.Category = "Command Bar";
            OpRename1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            OpRename1.SharedPropsInternal.ToolTipText = "Rename Topics, InfoTypes, or move days or items";
            RenameItem2.InstanceProps.Caption = "Modify Active &Item...";
            RenameDay2.InstanceProps.Caption = "Move Active &Day...";
            RenameTopic2.InstanceProps.Caption = "Rename Active &Topic...";
            RenameTopic2.InstanceProps.IsFirstInGroup = true;
            RenameInfoType2.InstanceProps.Caption = "Rename Active I&nfoType...";
            OpRename1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            RenameItem2,
            RenameDay2,
            RenameTopic2,
            RenameInfoType2});
            Appearance49.Image = 17;
            OpClose1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance49;
            OpClose1.SharedPropsInternal.Caption = "Clos&e";
            OpClose1.SharedPropsInternal.Category = "Command Bar";
            OpClose1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            OpClose1.SharedPropsInternal.ToolTipText = "Close active day or all days";
            CloseDay2.InstanceProps.Caption = "Close Active &Day";
            CloseDayAll2.InstanceProps.Caption = "Close &All Days";
            OpClose1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            CloseDay2,
            CloseDayAll2});
            Appearance50.Image = 23;
            OpSave1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance50;
            OpSave1.SharedPropsInternal.Caption = "&Save";
            OpSave1.SharedPropsInternal.Category = "Command Bar";
            OpSave1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            OpSave1.SharedPropsInternal.ToolTipText = "Save active day or all days";
            SaveDay2.InstanceProps.Caption = "Save Active &Day";
            SaveDay2.InstanceProps.IsFirstInGroup = true;
            SaveDayAll2.InstanceProps.Caption = "Save &All Days";
            OpSave1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            SaveDay2,
            SaveDayAll2});
            Appearance51.Image = 39;
            OpPrint1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance51;
            OpPrint1.SharedPropsInternal.Caption = "&Print";
            OpPrint1.SharedPropsInternal.Category = "Command Bar";
            OpPrint1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            OpPrint1.SharedPropsInternal.ToolTipText = "Print this journal or parts of it";
            PrintDay2.InstanceProps.Caption = "Print Active &Day";
            PrintDay2.InstanceProps.IsFirstInGroup = true;
            PrintItem2.InstanceProps.Caption = "Print Active &Item";
            PrintTopic2.InstanceProps.Caption = "Print &Topic...";
            PrintInfoType2.InstanceProps.Caption = "Print I&nfoType...";
            PrintJournal2.InstanceProps.Caption = "Print &Journal...";
            OpPrint1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PrintDay2,
            PrintItem2,
            PrintTopic2,
            PrintInfoType2,
            PrintJournal2});
            Appearance52.Image = 13;
            OpExport1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance52;
            OpExport1.SharedPropsInternal.Caption = "E&xport";
            OpExport1.SharedPropsInternal.Category = "Command Bar";
            OpExport1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            OpExport1.SharedPropsInternal.ToolTipText = "Export data from this journal";
            ExportDay2.InstanceProps.Caption = "Export Active &Day...";
            ExportItem2.InstanceProps.Caption = "Export Active &Item...";
            ExportTopic2.InstanceProps.Caption = "Export &Topic...";
            ExportInfoType2.InstanceProps.Caption = "Export I&nfoType...";
            ExportJournal2.InstanceProps.Caption = "Export &Journal...";
            OpExport1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ExportDay2,
            ExportItem2,
            ExportTopic2,
            ExportInfoType2,
            ExportJournal2});
            Appearance53.Image = 14;
            OpImport1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance53;
            OpImport1.SharedPropsInternal.Caption = "Impo&rt";
            OpImport1.SharedPropsInternal.Category = "Command Bar";
            OpImport1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            OpImport1.SharedPropsInternal.ToolTipText = "Import data into this journal";
            ImportJournal2.InstanceProps.Caption = "&Journal...";
            OpImport1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ImportVersion3ItemFiles,
            ImportVersion4ItemFiles,
            ImportJournal2});
            CloseDayAll1.SharedPropsInternal.Caption = "Cl&ose All Days";
            CloseDayAll1.SharedPropsInternal.Category = "Day";
            CloseDayAll1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF4;
            SaveDayAll1.SharedPropsInternal.Caption = "Sa&ve All Days";
            SaveDayAll1.SharedPropsInternal.Category = "Day";
            SaveDayAll1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
            Appearance54.Image = 32;
            Users2.SharedPropsInternal.AppearancesSmall.Appearance = Appearance54;
            Users2.SharedPropsInternal.Caption = "&Users...";
            Users2.SharedPropsInternal.Category = "Configuration Bar";
            Users2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            Users2.SharedPropsInternal.ToolTipText = "User administration";
            Appearance55.Image = 31;
            Logon1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance55;
            Logon1.SharedPropsInternal.Caption = "Lo&gon";
            Logon1.SharedPropsInternal.Category = "Configuration Bar";
            Logon1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            Logon1.SharedPropsInternal.ToolTipText = "Log on as a different user or role";
            Appearance56.Image = 28;
            LockProgram1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance56;
            LockProgram1.SharedPropsInternal.Caption = "Loc&k";
            LockProgram1.SharedPropsInternal.Category = "Configuration Bar";
            LockProgram1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            LockProgram1.SharedPropsInternal.ToolTipText = "Lock program";
            Appearance57.Image = 49;
            Options2.SharedPropsInternal.AppearancesSmall.Appearance = Appearance57;
            Options2.SharedPropsInternal.Caption = "&Options...";
            Options2.SharedPropsInternal.Category = "Configuration Bar";
            Options2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            Options2.SharedPropsInternal.ToolTipText = "Configure program settings";
            Appearance58.Image = 2;
            NavigateToday2.SharedPropsInternal.AppearancesSmall.Appearance = Appearance58;
            NavigateToday2.SharedPropsInternal.Caption = "&Today";
            NavigateToday2.SharedPropsInternal.Category = "Navigation";
            NavigateToday2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Alt1;
            NavigateToday2.SharedPropsInternal.ToolTipText = "Go to today in journal";
            Appearance59.Image = 4;
            NavigateLastDay2.SharedPropsInternal.AppearancesSmall.Appearance = Appearance59;
            NavigateLastDay2.SharedPropsInternal.Caption = "L&ast Day in Journal";
            NavigateLastDay2.SharedPropsInternal.Category = "Navigation";
            NavigateLastDay2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltUpArrow;
            NavigateLastDay2.SharedPropsInternal.ToolTipText = "Go to last day in journal";
            Appearance60.Image = 0;
            NavigateFirstDay2.SharedPropsInternal.AppearancesSmall.Appearance = Appearance60;
            NavigateFirstDay2.SharedPropsInternal.Caption = "F&irst Day in Journal";
            NavigateFirstDay2.SharedPropsInternal.Category = "Navigation";
            NavigateFirstDay2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltDownArrow;
            NavigateFirstDay2.SharedPropsInternal.ToolTipText = "Go to first day in journal";
            NavigateIgnore1.OptionSetKey = "NavigationOptions";
            NavigateIgnore1.SharedPropsInternal.Caption = "&Ignore";
            NavigateIgnore1.SharedPropsInternal.Category = "Navigation";
            NavigateIgnore1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            NavigateAsk1.OptionSetKey = "NavigationOptions";
            NavigateAsk1.SharedPropsInternal.Caption = "&Ask";
            NavigateAsk1.SharedPropsInternal.Category = "Navigation";
            NavigateAsk1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            NavigateCreateDefault1.OptionSetKey = "NavigationOptions";
            NavigateCreateDefault1.SharedPropsInternal.Caption = "&Create Default";
            NavigateCreateDefault1.SharedPropsInternal.Category = "Navigation";
            NavigateCreateDefault1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            NavigateClosest1.OptionSetKey = "NavigationOptions";
            NavigateClosest1.SharedPropsInternal.Caption = "&Go to Closest";
            NavigateClosest1.SharedPropsInternal.Category = "Navigation";
            NavigateClosest1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            BrowseCreateTabs1.OptionSetKey = "BrowseOptions";
            BrowseCreateTabs1.SharedPropsInternal.Caption = "&Create New Day Tabs";
            BrowseCreateTabs1.SharedPropsInternal.Category = "Navigation";
            BrowseCreateTabs1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            BrowseReuseTabs1.OptionSetKey = "BrowseOptions";
            BrowseReuseTabs1.SharedPropsInternal.Caption = "&Reuse Day Tabs";
            BrowseReuseTabs1.SharedPropsInternal.Category = "Navigation";
            BrowseReuseTabs1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            NavigateCreateSelect1.OptionSetKey = "NavigationOptions";
            NavigateCreateSelect1.SharedPropsInternal.Caption = "Create &Select";
            NavigateCreateSelect1.SharedPropsInternal.Category = "Navigation";
            NavigateCreateSelect1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            ImportVersion3ItemFiles1.SharedPropsInternal.Caption = "Version &3 Item Files...";
            ImportVersion3ItemFiles1.SharedPropsInternal.Category = "Import";
            ThesaurusDialog.SharedPropsInternal.Caption = "Thesaurus...";
            ThesaurusDialog.SharedPropsInternal.Category = "Search";
            BackupJournal1.SharedPropsInternal.Caption = "&Backup Journal...";
            BackupJournal1.SharedPropsInternal.Category = "File";
            MRUList1.SharedPropsInternal.Caption = "MRUList";
            MRUList1.SharedPropsInternal.Category = "File";
            MonthCalendarCombo1.CanSetWidth = true;
            MonthCalendarCombo1.ControlName = "ultraCalendarCombo1";
            MonthCalendarCombo1.SharedPropsInternal.Caption = "Month Calendar";
            MonthCalendarCombo1.SharedPropsInternal.Category = "Navigation";
            MonthCalendarCombo1.SharedPropsInternal.Width = 247;
            Appearance61.Image = 14;
            ImportJournal1.SharedPropsInternal.AppearancesSmall.Appearance = Appearance61;
            ImportJournal1.SharedPropsInternal.Caption = "&Import Journal...";
            ImportJournal1.SharedPropsInternal.Category = "File";
            StatusBar1.Checked = true;
            StatusBar1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            StatusBar1.SharedPropsInternal.Caption = "&Status Bar";
            StatusBar1.SharedPropsInternal.Category = "View";
            JournalExplorer1.Checked = true;
            JournalExplorer1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            JournalExplorer1.SharedPropsInternal.Caption = "&Journal Explorer";
            JournalExplorer1.SharedPropsInternal.Category = "View";
            Security1.SharedPropsInternal.Caption = "&Security";
            Security1.SharedPropsInternal.Category = "Tools";
            Security1.SharedPropsInternal.Enabled = false;
            Security1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Logon2,
            LockProgram2});
            SearchIndex1.SharedPropsInternal.Caption = "Search &Index";
            SearchIndex1.SharedPropsInternal.Category = "Search";
            SearchIndex1.SharedPropsInternal.Enabled = false;
            SearchIndex1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            BuildIndex2,
            CompressIndex2,
            DeleteIndex2});
            WebSupport1.SharedPropsInternal.Caption = "callazo.4.life &Support...";
            WebSupport1.SharedPropsInternal.Category = "Help";
            WebFeedback1.SharedPropsInternal.Caption = "Give Us &Feedback...";
            WebFeedback1.SharedPropsInternal.Category = "Help";
            WebFAQ1.SharedPropsInternal.Caption = "callazo.4.life FA&Q...";
            WebFAQ1.SharedPropsInternal.Category = "Help";
            ImportVersion4ItemFiles1.SharedPropsInternal.Caption = "Version &4 Item Files...";
            ImportVersion4ItemFiles1.SharedPropsInternal.Category = "Command Bar";
            this.MainToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ControlContainerToolDTP,
            mnuFile1,
            mnuView1,
            mnuDay1,
            mnuItem1,
            mnuSearch,
            mnuNavigate1,
            mnuTools1,
            mnuHelp1,
            NewJournal1,
            OpenJournal1,
            CloseJournal1,
            SaveJournal1,
            SaveJournalAs1,
            PageSetup,
            PrintPreview,
            PrintJournal1,
            RenameJournal,
            RestoreJournal1,
            ExportJournal1,
            Exit1,
            CloseDay1,
            SaveDay1,
            CreateDay1,
            DeleteActiveDay1,
            RenameDay1,
            PrintDay1,
            ExportDay1,
            CreateItem1,
            DeleteAnyItem,
            DeleteActiveItem1,
            RenameAnyItem,
            RenameItem1,
            CopyItem1,
            PrintItem1,
            ExportItem1,
            SearchWindow,
            BuildIndex1,
            DeleteIndex1,
            CompressIndex1,
            ReferenceManual1,
            UserGuide,
            TipOfDay,
            About1,
            WebSite1,
            WebOrder1,
            UnlockUpgrade,
            NavigateBackOneDay2,
            NavigateForwardOneDay2,
            NavigationOptions3,
            InfoType1,
            Topic1,
            NewItemMenu,
            RenameSelectedDay,
            DeleteSelectedDay1,
            CreateTopic1,
            DeleteTopic1,
            DeleteAnyTopic1,
            RenameTopic1,
            RenameAnyTopic1,
            PrintTopic1,
            ExportTopic1,
            CreateInfoType1,
            DeleteInfoType1,
            DeleteAnyInfoType1,
            RenameInfoType1,
            RenameAnyInfoType1,
            PrintInfoType1,
            ExportInfoType1,
            BrowseOptions3,
            OpNew1,
            OpDelete1,
            OpRename1,
            OpClose1,
            OpSave1,
            OpPrint1,
            OpExport1,
            OpImport1,
            CloseDayAll1,
            SaveDayAll1,
            Users2,
            Logon1,
            LockProgram1,
            Options2,
            NavigateToday2,
            NavigateLastDay2,
            NavigateFirstDay2,
            NavigateIgnore1,
            NavigateAsk1,
            NavigateCreateDefault1,
            NavigateClosest1,
            BrowseCreateTabs1,
            BrowseReuseTabs1,
            NavigateCreateSelect1,
            ImportVersion3ItemFiles1,
            ThesaurusDialog,
            BackupJournal1,
            MRUList1,
            MonthCalendarCombo1,
            ImportJournal1,
            StatusBar1,
            JournalExplorer1,
            Security1,
            SearchIndex1,
            WebSupport1,
            WebFeedback1,
            WebFAQ1,
            ImportVersion4ItemFiles1});
            this.MainToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.MainToolbarsManager_ToolClick);
            this.MainToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.MainToolbarsManager_BeforeToolDropdown);
            // 
            // _frmMain_Toolbars_Dock_Area_Bottom
            // 
            this._frmMain_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmMain_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmMain_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmMain_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmMain_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 548);
            this._frmMain_Toolbars_Dock_Area_Bottom.Name = "_frmMain_Toolbars_Dock_Area_Bottom";
            this._frmMain_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(904, 0);
            this._frmMain_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.MainToolbarsManager;
            // 
            // _frmMain_Toolbars_Dock_Area_Left
            // 
            this._frmMain_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmMain_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmMain_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmMain_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmMain_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 156);
            this._frmMain_Toolbars_Dock_Area_Left.Name = "_frmMain_Toolbars_Dock_Area_Left";
            this._frmMain_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 392);
            this._frmMain_Toolbars_Dock_Area_Left.ToolbarsManager = this.MainToolbarsManager;
            // 
            // _frmMain_Toolbars_Dock_Area_Right
            // 
            this._frmMain_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmMain_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmMain_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmMain_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmMain_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(904, 156);
            this._frmMain_Toolbars_Dock_Area_Right.Name = "_frmMain_Toolbars_Dock_Area_Right";
            this._frmMain_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 392);
            this._frmMain_Toolbars_Dock_Area_Right.ToolbarsManager = this.MainToolbarsManager;
            // 
            // timerFTSIndexing
            // 
            this.timerFTSIndexing.Tick += new System.EventHandler(this.timerFTSIndexing_Tick);
            // 
            // timerAutoSave
            // 
            this.timerAutoSave.Tick += new System.EventHandler(this.timerAutoSave_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(904, 574);
            this.Controls.Add(this._frmMainAutoHideControl);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._frmMainUnpinnedTabAreaTop);
            this.Controls.Add(this._frmMainUnpinnedTabAreaBottom);
            this.Controls.Add(this._frmMainUnpinnedTabAreaLeft);
            this.Controls.Add(this._frmMainUnpinnedTabAreaRight);
            this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.MainStatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "The callazo.4.life system";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo1)).EndInit();
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            ((System.Configuration.IPersistComponentSettings)(this.ultraDockManager1)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
