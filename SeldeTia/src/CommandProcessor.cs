/*
 * Turns toolbar and menu activity from the main form into actions, and keeps each tool's enabled
 * and checked state in step with the controller, the work area and the docking tools container.
 * The constructor subscribes to the controller's journal and item events, and each event re-runs
 * one of the three UpdateToolStatus methods. The constructor also runs all three once, so the
 * tools start out correct. ExecuteTool handles the view toggles and the recent-journal list
 * itself, passes every other key to ExecuteToolByKey, and turns known exceptions into published
 * errors and message boxes. ExecuteToolByKey handles window, link and help keys locally and sends
 * any other key, with callerID, to controller.DoCommand.
 */
using System;
using System.Windows.Forms;

using Microsoft.ApplicationBlocks.ExceptionManagement;

using Infragistics.Win.UltraWinToolbars;

using SeldeTia.BLL;
using SeldeTia.Dialogs;
using SeldeTia.Exceptions;
using SeldeTia.AppSettings;
using SeldeTia.WorkArea;
using SeldeTia.UIContainers;
using SeldeTia.SharedTypes;
using SeldeTia.ToolManager;

namespace SeldeTia
{
    /// <summary>
    /// Processes commands given by the main form.
    /// </summary>
    internal class CommandProcessor : ICommandRequester
    {
        /// <summary>
        /// Identifies this requester to the controller in DoCommand and ReLogon. It is -1 from
        /// construction until SetTicket assigns a value.
        /// </summary>
        int callerID;
        FormMain mainForm;
        IController controller;
        IWorkArea workArea;
        UltraToolbarsManager toolbarsManager;
        IToolsContainer toolsContainer;

        internal CommandProcessor(FormMain mainForm, UltraToolbarsManager toolbarsManager, IController controller, IToolsContainer toolsContainer, IWorkArea workArea)
        {
            this.mainForm = mainForm;
            this.toolbarsManager = toolbarsManager;
            this.controller = controller;
            this.toolsContainer = toolsContainer;
            this.workArea = workArea;
            this.callerID = -1;

            // Each subscribed handler only re-runs the matching UpdateToolStatus method. Journal
            // events refresh the journal-dependent tools, and item events refresh the tools that
            // depend on the active item.
            this.controller.JournalOpenNoUser += new JournalOpenNoUserEventHandler(controller_JournalOpenNoUser);
            this.controller.JournalOpened += new JournalOpenedEventHandler(controller_JournalOpened);
            this.controller.JournalClosed += new JournalClosedEventHandler(controller_JournalClosed);
            this.controller.ItemOpened += new ItemAddedEventHandler(controller_ItemOpened);
            this.controller.ItemClosed += new ItemClosedEventHandler(controller_ItemClosed);

            // The order matters for PrintTopic, ExportTopic, PrintInfoType and ExportInfoType.
            // Both the journal update and the active-item update set their Enabled, and the later
            // call decides, so here the active-date state overrides the logged-on state.
            UpdateToolStatusBasedOnJournal();
            UpdateToolStatusBasedOnActiveItem();
            UpdateToolStatusBasedOnToolContainer();
        }

        /// <summary>
        /// Re-evaluates the journal-dependent tools against the controller's current IsJournalOpen
        /// and IsUserLoggedOn values.
        /// </summary>
        private void controller_JournalOpenNoUser()
        {
            this.UpdateToolStatusBasedOnJournal();
        }

        private void controller_JournalOpened()
        {
            this.UpdateToolStatusBasedOnJournal();
        }

        private void controller_JournalClosed()
        {
            this.UpdateToolStatusBasedOnJournal();
        }

        /// <summary>
        /// The refresh reads the work area's HasActiveDate, not the event arguments, so sender and
        /// e are not used.
        /// </summary>
        private void controller_ItemOpened(object sender, ItemEventArgs e)
        {
            this.UpdateToolStatusBasedOnActiveItem();
        }

        private void controller_ItemClosed(object sender, ItemEventArgs e)
        {
            this.UpdateToolStatusBasedOnActiveItem();
        }

        /// <summary>
        /// Sets the ticket of the command requester.
        /// </summary>
        /// <param name="callerID">The ticket of the command requester.</param>
        public void SetTicket(int callerID)
        {
            // Only stores the value. ExecuteTool, ExecuteToolByKey and ReLogonOrShowProgramWindow
            // later pass it to the controller.
            this.callerID = callerID;
        }

        /// <summary>
        /// Handles a click on the notify icon through three exclusive cases, checked in order. A
        /// minimized window is restored to Normal without being activated. A visible window is
        /// brought to the foreground. A hidden window starts a relogon unless one is already in
        /// progress.
        /// </summary>
        private void ReLogonOrShowProgramWindow()
        {
            // check if the main form is minimized
            if (this.mainForm.WindowState == FormWindowState.Minimized)
            {
                this.mainForm.WindowState = FormWindowState.Normal;
            } else if (this.mainForm.Visible == true) // check if main form is already visible
            {
                // set it in the foreground
                this.mainForm.Activate();
            } else if (!this.controller.IsLogonInProgress) {   // hidden main form

                // request logon from controller
                int ticket = this.callerID;
                // The form is shown only when ReLogon returns a non-negative value that differs
                // from callerID. For example, with callerID 3, a result of -1 or 3 leaves the form
                // hidden, while 5 shows it and refreshes its UI. The result is not stored in
                // callerID here.
                int newTicket = this.controller.ReLogon(ticket);

                if (newTicket >= 0 && newTicket != ticket)
                {
                    this.mainForm.Show();
                    this.mainForm.UpdateUIElements();
                }
            }
        }

        /// <summary>
        /// Syncs the Checked state of the state buttons in the mnuView popup with whether the
        /// matching docking tool is expanded. The popup must exist under that key as a
        /// PopupMenuTool. Buttons whose key has no docking tool keep their current state.
        /// </summary>
        internal void UpdateToolStatusBasedOnToolContainer()
        {
            // disable the event raising of the toolbar manager
            ToolbarsEventManager evtMgr = this.toolbarsManager.EventManager;
            // ToolValueChanged is switched off while Checked is set in code, so these programmatic
            // changes raise no value-changed events. It is switched back on after the loop.
            evtMgr.SetEnabled(ToolbarEventIds.ToolValueChanged, false);
            
            PopupMenuTool menu = this.mainForm.MainToolbarsManager.Tools["mnuView"] as PopupMenuTool;

            foreach (ToolBase tool in menu.Tools)
            {
                switch (tool.Key)
                {
                    // mnuView is adjusted on another way
                    case "StatusBar":
                    // These two keys are toggled by ExecuteTool itself through the main form, not
                    // through the tools container, so their Checked state is left alone here.
                    case "JournalExplorer":
                        break;

                    default:
                        StateButtonTool stateButtonTool = tool as StateButtonTool;
                        if (stateButtonTool != null && this.toolsContainer.ExistsTool(tool.Key))
                        {
                            stateButtonTool.Checked = this.toolsContainer.IsToolExpanded(tool.Key);
                        }
                        break;
                }
            }
            
            // enable the event raising of the toolbar manager
            evtMgr.SetEnabled(ToolbarEventIds.ToolValueChanged, true);
        }

        /// <summary>
        /// Walks every tool of the main toolbars manager and enables it by journal state.
        /// CloseJournal and Logon need only an open journal, the long list needs a logged-on user,
        /// and keys not listed are left untouched.
        /// </summary>
        internal void UpdateToolStatusBasedOnJournal()
        {
            foreach (ToolBase tool in this.mainForm.MainToolbarsManager.Tools)
            {
                switch (tool.Key)
                {
                    case "CloseJournal":
                    case "Logon":                        
                        tool.SharedProps.Enabled = this.controller.IsJournalOpen;
                        break;

                    case "SaveJournal":
                    case "SaveJournalAs":
                    case "PageSetup":
                    case "PrintJournal":
                    case "BackupJournal":
                    case "RestoreJournal":
                    case "ExportJournal":
                    case "ImportJournal":
                    case "CreateDay":
                    case "DeleteSelectedDay":
                    case "CreateTopic":
                    case "DeleteAnyTopic":
                    case "RenameAnyTopic":
                    case "PrintTopic":
                    case "ExportTopic":
                    case "CreateInfoType":
                    case "DeleteAnyInfoType":
                    case "RenameAnyInfoType":
                    case "PrintInfoType":
                    case "ExportInfoType":
                    case "CreateItem":
                    case "NavigateFirstDay":
                    case "NavigateForwardOneDay":
                    case "NavigateToday":
                    case "NavigateBackOneDay":
                    case "NavigateLastDay":
                    case "Users":
                    case "Security":
                    case "SearchIndex":
                    case "LockProgram":
                    case "ImportVersion3ItemFiles":
                    case "ImportVersion4ItemFiles":
                        tool.SharedProps.Enabled = this.controller.IsUserLoggedOn;
                        break;

                    // Both the tool's shared Enabled property and the hosted control's Enabled are
                    // set. If the tool is not a ControlContainerTool, only the shared property
                    // changes.
                    case "MonthCalendarCombo":
                        tool.SharedProps.Enabled = this.controller.IsJournalOpen;
                        ControlContainerTool ctlTool = tool as ControlContainerTool;
                        if (ctlTool != null)
                        {
                            ctlTool.Control.Enabled = this.controller.IsJournalOpen;
                        }
                        break;
                }
            }                                              
        }

        /// <summary>
        /// Enables every listed tool exactly when the work area has an active date. All the cases
        /// fall through to one assignment, and keys not listed keep their state.
        /// </summary>
        internal void UpdateToolStatusBasedOnActiveItem()
        {
            foreach (ToolBase tool in this.mainForm.MainToolbarsManager.Tools)
            {
                switch (tool.Key)
                {
                    case "PrintPreview":

                    // switched off if not in an open topic
                    case "CloseDay":
                    case "CloseDayAll":
                    case "SaveDay":
                    case "SaveDayAll":
                    case "DeleteActiveDay":
                    case "RenameDay":
                    case "PrintDay":
                    case "ExportDay":

                    case "DeleteTopic":
                    case "RenameTopic":
                    case "PrintTopic":
                    case "ExportTopic":

                    case "DeleteInfoType":
                    case "RenameInfoType":
                    case "PrintInfoType":
                    case "ExportInfoType":

                    case "DeleteActiveItem":
                    case "RenameItem":
                    case "CopyItem":
                    case "PrintItem":
                    case "ExportItem":
                        tool.SharedProps.Enabled = this.workArea.HasActiveDate;
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the action for a toolbar tool the user clicked or toggled, and reports failures.
        /// Most caught exceptions are published through ExceptionManager and then shown in a
        /// message box. CommandNotImplementedException and DayExistsException are shown without
        /// being published. MissingInterface, InvalidItem and AccessLevel exceptions are published
        /// without any message to the user.
        /// </summary>
        internal void ExecuteTool(ToolBase tool)
        {
            string sCaption = String.Empty;
            string sMessage = String.Empty;
            try
            {
                // first check: statebuttontools
                StateButtonTool sbtTool = tool as StateButtonTool;     // 'as' can be used for castchecking without exceptions...

                switch (tool.Key)
                {
                    case "MRUList":
                        // The direct cast expects the MRUList key to belong to a ListTool. Any
                        // other tool type raises InvalidCastException, which the handler below
                        // reports.
                        ListTool listTool = (ListTool)tool;
                        ListToolItem listToolItem = listTool.SelectedItem;
                        if (listToolItem != null)
                        {
                            // close current journal if any
                            if (this.controller.ActiveJournal != null)
                            {
                                // Closing goes through ExecuteToolByKey, which sends CloseJournal
                                // to the controller and refreshes the UI. The new journal is
                                // opened only after that, using the list item's key as its path.
                                this.ExecuteToolByKey("CloseJournal");
                            }
                            // open selected journal
                            this.controller.OpenJournal(listToolItem.Key);
                            this.mainForm.UpdateUIElements();
                        }
                        else
                        {
                            // nothing selected (open failed?) reset to full file name
                            ToolbarsEventManager evtMgr = this.toolbarsManager.EventManager;
                            // Events are suspended while the selection is reset in code. The
                            // active journal's path is looked up in the list, which gives -1 and
                            // no selection when there is no active journal or its path is not in
                            // the list.
                            evtMgr.SetEnabled(ToolbarEventIds.ToolValueChanged, false);
                            listTool.DisplayCheckmark = true;
                            listTool.SelectedItemIndex = this.controller.ActiveJournal != null ? listTool.ListToolItems.IndexOf(this.controller.ActiveJournal.JournalPath) : -1;
                            evtMgr.SetEnabled(ToolbarEventIds.ToolValueChanged, true);
                        }
                        break;

                    case "JournalExplorer":
                        // sbtTool is null when the tool is not a StateButtonTool, and in that case
                        // the toggle keys do nothing.
                        if (sbtTool != null)
                        {
                            if (sbtTool.Checked)
                            {
                                this.mainForm.ShowJournalExplorer();
                            } else {
                                this.mainForm.HideJournalExplorer();
                            }
                        }
                        break;

                    case "StatusBar":
                        if (sbtTool != null)
                        {
                            this.mainForm.MainStatusBar.Visible = sbtTool.Checked;
                        }
                        break;

                    default:
                        // check if a (docking) tool is the caller (must have same key)
                        if (this.toolsContainer.ExistsTool(tool.Key))
                        {
                            if (sbtTool != null)
                            {
                                if (sbtTool.Checked)
                                {
                                    this.toolsContainer.ShowTool(tool.Key);
                                } else {
                                    this.toolsContainer.HideTool(tool.Key);
                                }
                            }
                        } else {
                            // action is another than toggleing
                            this.ExecuteToolByKey(tool.Key);
                        }
                        break;
                }                
            }
            // errors from controller
            catch (MissingInterfaceException exe)
            {
                ExceptionManager.Publish(exe);
            }
            catch (InvalidItemException exe)
            {
                ExceptionManager.Publish(exe);
            }
            catch (MultipleOpenJournalsException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = Resources.MultipleOpenJournalsException;
                sCaption = Resources.MultipleOpenJournalsCaption;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (NoOpenJournalException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = Resources.NoOpenJournalException;
                sCaption = Resources.NoOpenJournalCaption;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (ActionNotAllowedException exe)
            {
                ExceptionManager.Publish(exe);

                // The message is the permission-denied text, a blank line, then the exception's
                // own message.
                sMessage = Resources.PermissionDeniedMessage;
                sMessage += Environment.NewLine;
                sMessage += Environment.NewLine;
                sMessage += exe.Message;
                sMessage += Environment.NewLine;

                sCaption = Resources.PermissionDeniedCaption;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (FullTextSearchIndexException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = Resources.FullTextSearchIndexException;
                sMessage += Environment.NewLine;
                sMessage += exe.Message;
                sMessage += Environment.NewLine;

                // Each error entry adds a line with its code and a tab. Entries with code 16 show
                // the code only; all others also show their message. With two entries, codes 5 and
                // 16, the tail reads "5:", a tab and the message, then "16:" and a tab.
                for (int i=0; i<exe.ErrorInfo.Count; i++)
                {
                    sMessage += Environment.NewLine;
                    sMessage += exe.ErrorInfo.Code(i) + ":\t";
                    if (exe.ErrorInfo.Code(i) != 16)
                    {
                        sMessage += exe.ErrorInfo.Message(i);
                    }
                }

                sCaption = Resources.FullTextSearchIndexCaption;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (FullTextParsingInfoException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = Resources.FullTextParsingInfoException;
                sCaption = Resources.FullTextParsingInfoCaption;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (CommandNotImplementedException)
            {
                // Not published: the user only sees the not-implemented notice.
                sMessage = Resources.CommandNotImplementedException;                
                sCaption = Resources.CommandNotImplementedCaption;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (AccessLevelException exe)
            {
                ExceptionManager.Publish(exe);
            }
            // errors from business object
            catch (DayExistsException)
            {
                sMessage = Resources.DayExistsException;
                sMessage += Environment.NewLine;
                sMessage += Environment.NewLine;
                sMessage += Resources.AskCreateDifferentDay;
                sCaption = Resources.NewDayCaption;
                // Answering Yes sends CreateItem straight to the controller with callerID. This
                // call is outside the try, so anything it throws leaves ExecuteTool, and
                // UpdateUIElements is not called for it.
                DialogResult result = MessageBox.Show(sMessage, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    this.controller.DoCommand(this.callerID, "CreateItem");
                }
            }
            // generic errors
            catch (ToolLoadException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = Resources.ToolLoadException;
                sMessage += Environment.NewLine;
                sMessage += exe.Message;
                sMessage += Environment.NewLine;
                sCaption = Resources.ToolLoadExceptionCaption;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (CommandFailedException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = Resources.CommandFailedException;
                sMessage += Environment.NewLine;
                sMessage += exe.Message;
                sMessage += Environment.NewLine;

                sCaption = Resources.CommandFailedExceptionCaption;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (ArgumentNullException exe)
            {
                // ArgumentNullException has to be caught before ArgumentException, its base type,
                // because C# rejects a catch clause that an earlier one already covers. The same
                // applies to the two file-system exceptions placed ahead of IOException.
                ExceptionManager.Publish(exe);

                // These generic handlers share one format: the exception message, a blank line and
                // the TargetSite method. The caption is Resources.ErrorIn followed by the
                // exception Source.
                sMessage = exe.Message + Environment.NewLine + Environment.NewLine + exe.TargetSite;
                sCaption = Resources.ErrorIn + exe.Source;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (ArgumentException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = exe.Message + Environment.NewLine + Environment.NewLine + exe.TargetSite;
                sCaption = Resources.ErrorIn + exe.Source;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (InvalidCastException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = exe.Message + Environment.NewLine + Environment.NewLine + exe.TargetSite;
                sCaption = Resources.ErrorIn + exe.Source;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Data.OleDb.OleDbException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = exe.Message + Environment.NewLine + Environment.NewLine + exe.TargetSite;
                sCaption = Resources.ErrorIn + exe.Source;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.IO.DirectoryNotFoundException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = exe.Message + Environment.NewLine + Environment.NewLine + exe.TargetSite;
                sCaption = Resources.ErrorIn + exe.Source;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.IO.FileNotFoundException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = exe.Message + Environment.NewLine + Environment.NewLine + exe.TargetSite;
                sCaption = Resources.ErrorIn + exe.Source;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.IO.IOException exe)
            {
                ExceptionManager.Publish(exe);

                sMessage = exe.Message + Environment.NewLine + Environment.NewLine + exe.TargetSite;
                sCaption = Resources.ErrorIn + exe.Source;

                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Runs a command by key. Window, link and help keys are handled here, and any other key
        /// goes to the controller with callerID. Exceptions other than those caught for
        /// ReferenceManual propagate, so when this is called from ExecuteTool, its handlers report
        /// them.
        /// </summary>
        internal void ExecuteToolByKey(string toolKey)
        {
            switch (toolKey)
            {
                case "NotifyIconClick":
                    this.ReLogonOrShowProgramWindow();
                    break;
                case "LockProgram":
                    this.mainForm.LockProgram();
                    break;
                case "Exit":
                    this.mainForm.Close();
                    break;
                case "WebSite":
                    // Each Web key opens its configured address from SettingsManager through
                    // GoToLink, which reports its own failures.
                    GoToLink(SettingsManager.WebSite);
                    break;
                case "WebSupport":
                    GoToLink(SettingsManager.WebSupport);
                    break;
                case "WebFAQ":
                    GoToLink(SettingsManager.WebFAQ);
                    break;
                case "WebFeedback":
                    GoToLink(SettingsManager.WebFeedback);
                    break;
                case "WebOrder":
                    GoToLink(SettingsManager.WebOrder);
                    break;
                case "About":
                    dlgAbout about = new dlgAbout();
                    about.ShowDialog();
                    break;
                case "ReferenceManual":
                    try
                    {
                        // The manual is started only if the registry knows the .pdf extension. A
                        // missing file or a failed start is published without any message to the
                        // user.
                        bool pdfAvailable = CheckPdfReaderAvailable();
                        if (pdfAvailable)
                        {
                            System.Diagnostics.Process.Start(SettingsManager.UserManual);
                        }
                        else
                        {
                            MessageBox.Show(Resources.PdfReaderRequired, Resources.GeneralMessageCaption, MessageBoxButtons.OK);
                        }
                    }
                    catch (System.IO.FileNotFoundException exe)
                    {
                        ExceptionManager.Publish(exe);
                    }
                    catch (System.ComponentModel.Win32Exception exe)
                    {
                        ExceptionManager.Publish(exe);
                    }
                    break;
                default:
                    // If DoCommand throws, UpdateUIElements is skipped and the exception goes to
                    // the caller.
                    this.controller.DoCommand(this.callerID, toolKey);
                    this.mainForm.UpdateUIElements();
                    break;
            }
        }

        /// <summary>
        /// Returns true when HKEY_CLASSES_ROOT has a .pdf subkey, meaning some association for that
        /// extension is registered. It does not check which program handles it. The using statement
        /// accepts a null key and disposes a key that was opened.
        /// </summary>
        private bool CheckPdfReaderAvailable()
        {
            Microsoft.Win32.RegistryKey regClasses = Microsoft.Win32.Registry.ClassesRoot;
            using (Microsoft.Win32.RegistryKey regKeyPdf = regClasses.OpenSubKey(".pdf"))
                return !(regKeyPdf == null);
        }

        /// <summary>
        /// Starts the link through Process.Start. Any exception is shown to the user with its
        /// message, but unlike in ExecuteTool's handlers it is not published.
        /// </summary>
        private void GoToLink(string  link)
        {
            try
            {
                 System.Diagnostics.Process.Start(link);
            }
            catch (System.Exception exe)
            {
                MessageBox.Show(SeldeTia.AppSettings.Resources.LinkProblemText + Environment.NewLine + Environment.NewLine + exe.Message, 
                        SeldeTia.AppSettings.Resources.LinkProblemCaption, MessageBoxButtons.OK);
            }
        }
    }
}
