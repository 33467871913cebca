/*
 * Carries out a main-window command named by its tool key, checking the caller's permission before
 * anything else. It then sorts the keys by what they need. Menu and container keys do nothing.
 * Journal creation, opening, options and the navigation and browse settings run with no further
 * check. CloseJournal and Logon need an open journal. Every other key needs a logged-on user, and
 * a key matched nowhere ends in an exception.
 */
using System;

using SeldeTia.Exceptions;
using SeldeTia.SharedTypes;

namespace SeldeTia.Controller
{
	public partial class Controller
	{
		/// <summary>
		/// Carries out a command of the main window, named by its tool key, after the access manager
		/// has granted it to the caller's ticket.
		/// </summary>
		/// <exception cref="ActionNotAllowedException">The caller's level is too low, or its ticket is stale.</exception>
		/// <exception cref="CommandNotImplementedException">The program has no such command.</exception>
		/// <exception cref="NoOpenJournalException">The command needs a journal and a logged-on user.</exception>
		public void DoCommand(int callerID, string action)
		{
			// The permission check runs before the switch, so a refused key throws here even if it
			// is a menu that would do nothing.
			if (!this.accessManager.GetPermission(callerID, action))
			{
				throw new ActionNotAllowedException("'" + action + "' needs a higher access level than '" + this.UserAccess + "'.");
			}

			// The keys here need neither an open journal nor a logged-on user, so each case
			// returns before the checks below.
			switch (action)
			{
				// menus and containers of other tools carry out nothing themselves
				case "mnuFile": case "mnuView": case "mnuDay": case "mnuItem": case "mnuNavigate":
				case "mnuSearch": case "mnuTools": case "mnuHelp": case "OpNew": case "OpClose":
				case "OpSave": case "OpDelete": case "OpRename": case "OpPrint": case "OpExport":
				case "OpImport": case "Topic": case "InfoType": case "NewItemMenu": case "NavigationOptions":
				case "BrowseOptions": case "SearchIndex": case "Security": case "MonthCalendarCombo":
				case "ControlContainerToolDTP": case "StatusBar":
					// These return rather than break, because falling out of this switch would
					// send them on to the journal and logon checks.
					return;

				// journal life cycle, logon and settings
				case "NewJournal": this.NewJournal(); return;
				case "OpenJournal": this.OpenJournal(); return;
				case "Options": this.ShowOptions(); return;

				// the navigation and browse options, kept with the user
				case "NavigateIgnore": this.NavigationOption = NavigationOption.Ignore; return;
				case "NavigateAsk": this.NavigationOption = NavigationOption.Ask; return;
				case "NavigateCreateDefault": this.NavigationOption = NavigationOption.CreateDefault; return;
				case "NavigateCreateSelect": this.NavigationOption = NavigationOption.CreateSelect; return;
				case "NavigateClosest": this.NavigationOption = NavigationOption.Closest; return;
				case "BrowseCreateTabs": this.BrowseOption = BrowseOption.Create; return;
				case "BrowseReuseTabs": this.BrowseOption = BrowseOption.Reuse; return;
			}

			// Logon has to work before any user is logged on, so these two keys are checked only
			// for an open journal.
			if (action == "CloseJournal" || action == "Logon")
			{
				this.CheckJournalOpen();
				if (action == "CloseJournal") this.CloseJournal(); else this.Logon();
				return;
			}

			// Every key from here on needs a logged-on user as well, and is checked for one before
			// its case runs.
			this.CheckUserLoggedOn();
			switch (action)
			{
				case "SaveJournal": this.SaveJournal(); break;
				case "SaveJournalAs": this.SaveJournalAs(); break;
				case "BackupJournal": this.BackupJournal(); break;
				case "RestoreJournal": this.RestoreJournal(); break;
				case "Users": this.ShowUsers(); break;

				// print, export and import of the journal
				case "PrintJournal": this.PrintJournal(); break;
				case "ExportJournal": this.ExportJournal(); break;
				case "PageSetup": this.PageSetup(); break;
				case "PrintPreview": this.PrintPreview(); break;
				// Both keys go to ImportItemFiles and differ only in its flag.
				case "ImportJournal": this.ImportItemFiles(false); break;
				case "ImportVersion4ItemFiles": this.ImportItemFiles(true); break;
				case "ImportVersion3ItemFiles": this.ImportVersion3ItemFiles(); break;

				// days
				case "CreateDay": this.CreateDay(); break;
				case "CloseDay": this.CloseDay(); break;
				// The collection is built from every open item of the work area with no day
				// filter, unlike CloseDay, which takes only the active day.
				case "CloseDayAll": this.CloseItemCollection(new ItemCollection.JournalItemCollection(this.workArea.GetJournalItems())); break;
				case "SaveDay": this.SaveDay(); break;
				// A fresh ItemInfoFilter is passed here, the same filter JournalDataSource uses to
				// select every item.
				case "SaveDayAll": this.SaveItemCollection(new ItemInfoFilter()); break;
				case "DeleteActiveDay": this.DeleteActiveDay(); break;
				case "DeleteSelectedDay": this.DeleteSelectedDay(); break;
				// RenameDay returns at once on the default date, and otherwise asks the user for
				// the target day.
				case "RenameDay": this.RenameDay(this.workArea.ActiveDate); break;
				case "RenameSelectedDay": this.RenameSelectedDay(); break;
				// ActiveDayCollection takes the open items of the work area, so a print or export
				// includes changes not yet saved.
				case "PrintDay": this.PrintItemCollection(this.ActiveDayCollection()); break;
				case "ExportDay": this.ExportItemCollection(this.ActiveDayCollection()); break;

				// topics and info types
				case "CreateTopic": this.CreateTopicFromUser(); break;
				// The first argument is true for a topic and false for an info type. The plain
				// keys act on the active one, and the Any keys on one the user picks through
				// SelectFromUser.
				case "DeleteTopic": this.DeleteTopicOrInfoType(true, this.ActiveTopic); break;
				case "DeleteAnyTopic": this.DeleteTopicOrInfoType(true, this.SelectFromUser(true, Resources.SELECT_TOPIC_TITLE, Resources.DELETE_TOPIC_SELECTED_HEADER)); break;
				case "RenameTopic": this.RenameTopicOrInfoType(true, this.ActiveTopic); break;
				case "RenameAnyTopic": this.RenameTopicOrInfoType(true, this.SelectFromUser(true, Resources.SELECT_RENAME_TOPIC_TITLE, Resources.RENAME_TOPIC_SELECTED_HEADER)); break;
				case "PrintTopic": this.PrintItemCollection(this.TopicOrInfoTypeCollection(true)); break;
				case "ExportTopic": this.ExportItemCollection(this.TopicOrInfoTypeCollection(true), Resources.EXPORT_TOPIC_XML_TITLE); break;
				case "CreateInfoType": this.CreateInfoTypeFromUser(); break;
				case "DeleteInfoType": this.DeleteTopicOrInfoType(false, this.ActiveInfoType); break;
				case "DeleteAnyInfoType": this.DeleteTopicOrInfoType(false, this.SelectFromUser(false, Resources.SELECT_INFOTYPE_TITLE, Resources.INFOTYPE_LIST_HEADER)); break;
				case "RenameInfoType": this.RenameTopicOrInfoType(false, this.ActiveInfoType); break;
				case "RenameAnyInfoType": this.RenameTopicOrInfoType(false, this.SelectFromUser(false, Resources.SELECT_RENAME_INFOTYPE_TITLE, Resources.RENAME_INFOTYPE_SELECTED_HEADER)); break;
				case "PrintInfoType": this.PrintItemCollection(this.TopicOrInfoTypeCollection(false)); break;
				case "ExportInfoType": this.ExportItemCollection(this.TopicOrInfoTypeCollection(false), Resources.EXPORT_INFOTYPE_XML_TITLE); break;

				// items
				case "CreateItem": this.CreateItem(); break;
				case "DeleteActiveItem": this.DeleteItem(this.workArea.ActiveItemInfo); break;
				case "RenameItem": this.ModifyItemFromUser(this.workArea.ActiveItemInfo); break;
				case "CopyItem": this.CopyItem(); break;
				case "PrintItem": this.PrintItem(this.workArea.ActiveItemInfo); break;
				case "ExportItem": this.ExportItem(this.workArea.ActiveItemInfo); break;

				// navigation
				case "NavigateFirstDay": this.NavigateToJournalDate(this.activeJournal.FirstDate); break;
				case "NavigateLastDay": this.NavigateToJournalDate(this.activeJournal.LastDate); break;
				case "NavigateToday": this.NavigateTo(DateTime.Today); break;
				case "NavigateBackOneDay": this.NavigateOneDay(false); break;
				case "NavigateForwardOneDay": this.NavigateOneDay(true); break;
				// The calendar control's key navigates to selectedDay, the same field CreateDay
				// reads for the day it creates.
				case "ultraCalendarCombo1": this.NavigateTo(this.selectedDay); break;

				// full-text index
				case "BuildIndex": this.BuildIndex(); break;
				// The index keys go straight to the journal, whose FTSIndexingEngine does the
				// work.
				case "DeleteIndex": this.activeJournal.DeleteFullTextSearchIndex(); break;
				case "CompressIndex": this.activeJournal.CompressFullTextSearchIndex(); break;

				// RenameJournal, DeleteAnyItem, RenameAnyItem, SearchWindow, ThesaurusDialog,
				// UserGuide, TipOfDay, UnlockUpgrade and unknown keys
				default:
					// An unknown key can reach this point only after the access manager granted it
					// and a user was found logged on.
					throw new CommandNotImplementedException("'" + action + "' is not implemented.");
			}
		}
	}
}
