/*
 * Keeps the main window's state in step with the journal controller and the persisted settings. On
 * shutdown, SaveUserSettings gathers the window bounds, writes the toolbar layout to a binary
 * file, copies the preferences into Settings.Default and saves them all at once. After a journal
 * changes, UpdateUIElements refreshes the title, the calendar day highlights and the MRU list from
 * the shared controller. Whenever toolbar values are changed from code, ToolValueChanged events
 * are switched off first, so those changes never run the tool handlers.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;


using Microsoft.ApplicationBlocks.ExceptionManagement;

using SeldeTia.Dialogs;
using SeldeTia.Licensing;
using SeldeTia.Properties;
using SeldeTia.Controller;
using SeldeTia.SharedTypes;
using Settings = SeldeTia.Properties.Settings;
using SeldeTia.AppSettings;


namespace SeldeTia
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shows the log text in a dialog only when the log file exists and holds at least one
        /// byte, so an empty log opens nothing.
        /// </summary>
        private void CheckErrorLog()
        {
            FileInfo fileInfo = new FileInfo(SettingsManager.LogFile);
            if (File.Exists(SettingsManager.LogFile))
            {
                // The File.Exists test must come first, because FileInfo.Length throws when the
                // file is missing.
                if (fileInfo.Length != 0)
                {
                    using (dlgViewErrorLog dialog = new dlgViewErrorLog())
                    {
                        dialog.ultraTextEditor1.Text = File.ReadAllText(SettingsManager.LogFile);
                        dialog.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// The window bounds and toolbar steps only store values, so the single
        /// Settings.Default.Save call at the end persists them together with the copied
        /// preferences.
        /// </summary>
        private void SaveUserSettings()
        {
            this.SaveWindowPositionAndSize();
            this.UpdateAndSaveToolbarsAndMenus();
            Settings.Default.AutoSave = SettingsManager.UserSettings.AutoSave;
            Settings.Default.AutoSaveInterval = SettingsManager.UserSettings.AutoSaveInterval;
            Settings.Default.UserEmailValidation = SettingsManager.UserSettings.UserEmailValidation;
            Settings.Default.EmailValidationTypeIndex = SettingsManager.UserSettings.EmailValidationTypeIndex;
            Settings.Default.DatabaseCompression = SettingsManager.UserSettings.DatabaseCompression;
            Settings.Default.ResetUIOnExit = SettingsManager.UserSettings.ResetUI;
            Settings.Default.LogErrors = SettingsManager.UserSettings.ReportErrors;
            Settings.Default.Save();
        }
        /// <summary>
        /// The buttons are unchecked before saving, so the stored layout never restores a
        /// navigation button as checked.
        /// </summary>
        private void UpdateAndSaveToolbarsAndMenus()
        {
            this.UpdateToolbarsAndMenus();
            this.SaveToolbarsAndMenus();
        }
        private void UpdateToolbarsAndMenus()
        {
            //Get the state of the Toolbar Manager
            ToolbarsEventManager eventManager = this.MainToolbarsManager.EventManager;
            // Turning off ToolValueChanged stops the unchecking below from calling back into the
            // value-changed handlers. The call that turns it back on sits after the try/catch, so
            // events resume even when a tool lookup throws.
            eventManager.SetEnabled(ToolbarEventIds.ToolValueChanged, false);
            try
            {
                //Get the tool within a Toolbar
                Infragistics.Win.UltraWinToolbars.StateButtonTool tool = this.MainToolbarsManager.Toolbars["NavigationBar"].Tools["NavigateFirstDay"] as Infragistics.Win.UltraWinToolbars.StateButtonTool;

                //Make sure it's loaded and uncheck it
                if (tool != null)
                    tool.Checked = false;

                //Get the tool within a Toolbar
                Infragistics.Win.UltraWinToolbars.StateButtonTool todayTool = this.MainToolbarsManager.Toolbars["NavigationBar"].Tools["NavigateToday"] as Infragistics.Win.UltraWinToolbars.StateButtonTool;

                //Make sure it's loaded and uncheck it
                if (todayTool != null)
                    todayTool.Checked = false;

                //Get the tool within a Toolbar
                Infragistics.Win.UltraWinToolbars.StateButtonTool lastTool = this.MainToolbarsManager.Toolbars["NavigationBar"].Tools["NavigateLastDay"] as Infragistics.Win.UltraWinToolbars.StateButtonTool;

                //Make sure it's loaded and uncheck it
                if (lastTool != null)
                    lastTool.Checked = false;
            }
            catch (Exception anException)
            {
                // A missing toolbar or tool key ends up here: the error is published and the
                // remaining buttons stay as they were.
                ExceptionManager.Publish(anException);
            }
            eventManager.SetEnabled(ToolbarEventIds.ToolValueChanged, true);
        }
        private void SaveToolbarsAndMenus()
        {
            // Failures are published rather than rethrown, so the rest of the shutdown save still
            // runs.
            try
            {
                this.SaveToolbarLayout();
            }
            catch (Exception anException)
            {
                ExceptionManager.Publish(anException);
            }
        }
        private void ResetUserSettingsForUI()
        {
            try
            {
                // Once the file is gone, LoadToolbarLayout finds nothing and returns, which leaves
                // the designer's toolbar layout in place.
                File.Delete(SettingsManager.ToolbarLayoutFile);
            }
            catch (Exception anException)
            {
                ExceptionManager.Publish(anException);
            }
        }
        private void SaveOpenItems()
        {
            try
            {
                    // SaveDayAll is run only for a logged-on user. With nobody logged on, nothing
                    // is saved.
                    if (this.controller.IsUserLoggedOn == true)
                    {
                        this.commandProcessor.ExecuteToolByKey("SaveDayAll");
                    }
            }
            catch (Exception anException)
            {
                ExceptionManager.Publish(anException);
            }
        }
        private void SaveWindowPositionAndSize()
        {
            // In a maximized or minimized state, Location and Size describe that state, so
            // RestoreBounds gives the normal bounds instead. The state itself is stored separately
            // below.
            if (this.WindowState == FormWindowState.Normal)
            {
                //Save the current location and size of the form
                Settings.Default.LastWindowPosition = this.Location;
                Settings.Default.LastWindowSize = this.Size;
            }
            else
            {
                //Save the restored location and size of the form
                Settings.Default.LastWindowPosition = this.RestoreBounds.Location;
                Settings.Default.LastWindowSize = this.RestoreBounds.Size;
            }
            Settings.Default.LastWindowState = this.WindowState;
        }
        #region EventHandlers

        private void MainToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            // Refreshes tool enabled states just before a menu opens, so the menu reflects the
            // current container.
            this.commandProcessor.UpdateToolStatusBasedOnToolContainer();
        }
        private void MainToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Every tool click goes through the command processor, which decides what the tool
            // does.
            this.commandProcessor.ExecuteTool(e.Tool);
        }
        #endregion EventHandlers
      
        #region Update UI

        /// <summary>
        /// The current journal is added at the top of the MRU list only when it is not listed yet
        /// and its file exists. missingJournal is removed only when it is listed and its file no
        /// longer exists. These list edits happen before the event suspension below.
        /// </summary>
        private void UpdateUIElements(string missingJournal)
        {
            //Set Window Title
            this.SetWindowTitle();

            //Update Date Picker
            this.MonthCalendarCombo_JournalOpened();

            //Update MRU List
            ListTool mruTool = (ListTool)this.MainToolbarsManager.Tools["MRUList"];
            if (!(mruTool.ListToolItems.Exists(this.controller.JournalPathAndName)) && File.Exists(this.controller.JournalPathAndName))
            {
                mruTool.ListToolItems.Insert(0, this.controller.JournalPathAndName, this.controller.JournalName);
            }
            if (mruTool.ListToolItems.Exists(missingJournal) && !File.Exists(missingJournal))
            {
                mruTool.ListToolItems.RemoveAt(mruTool.ListToolItems.IndexOf(missingJournal));
            }

            // Events are off while the checkmark and selection change, so selecting the current
            // journal does not reopen it through the value-changed handler.
            ToolbarsEventManager eventManager = this.MainToolbarsManager.EventManager;
            eventManager.SetEnabled(ToolbarEventIds.ToolValueChanged, false);

            //Make sure checkmark is visible
            mruTool.DisplayCheckmark = true;

            //Update selected Journal
            if (File.Exists(this.controller.JournalPathAndName))
            {
                // The index is assigned only when it differs from the current one, which avoids
                // setting the selection again needlessly.
                if (mruTool.SelectedItemIndex != mruTool.ListToolItems.IndexOf(controller.JournalPathAndName))
                {
                    mruTool.SelectedItemIndex = mruTool.ListToolItems.IndexOf(this.controller.JournalPathAndName);
                }
            }
            else
            {
                // An index of -1 clears the selection when the current journal's file is not on
                // disk.
                mruTool.SelectedItemIndex = -1;
            }
            eventManager.SetEnabled(ToolbarEventIds.ToolValueChanged, true);
        }
        private void MonthCalendarCombo_JournalClosed()
        {
            // Only clears the day highlights; no journal content is read.
            this.ultraCalendarCombo1.CalendarLook.ResetDateLooks(LookObjects.Days);
        }
        private void MonthCalendarCombo_JournalOpened()
        {
            // All earlier day looks are cleared first, so days from a previously open journal do
            // not stay highlighted.
            this.ultraCalendarCombo1.CalendarLook.ResetDateLooks(LookObjects.Days);

            ItemInfo[] journalInformation = this.controller.GetJournalContent();
            foreach (ItemInfo item in journalInformation)
            {
                // Passing true creates the day look if none exists. Several items on the same date
                // simply apply the same style again.
                DayLook dayLook = this.ultraCalendarCombo1.CalendarLook.GetDayLook(item.Date, true);
                dayLook.Appearance.FontData.Bold = DefaultableBoolean.True;
                // Each date with an entry is shown bold on a peach background, with RGB 255, 224,
                // 192.
                dayLook.Appearance.BackColor = Color.FromArgb(255, 224, 192);
            }
        }
        #endregion Update UI
        #region Toolbar Management
        private void LoadToolbarLayout()
        {
            FileStream fileStream = null;
            string fileName = SettingsManager.ToolbarLayoutFile;

            // With no saved file, the current toolbar layout is left unchanged.
            if (!File.Exists(fileName))
            {
                //Nothing to restore->Exit
                return;
            }

            try
            {
                // The stream below is opened for read and write access, which fails on a read-only
                // file, so that attribute is cleared first.
                if ((File.GetAttributes(fileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(fileName, File.GetAttributes(fileName) & ~FileAttributes.ReadOnly);
                }

                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
                fileStream.Seek(0L, SeekOrigin.Begin);
                // Load errors are published and swallowed; the finally block closes the stream
                // either way.
                this.MainToolbarsManager.LoadFromBinary(fileStream);
            }
            catch (Exception anException)
            {
                ExceptionManager.Publish(anException);
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }
        private void SaveToolbarLayout()
        {
            FileStream fileStream = null;

            try
            {
                // FileMode.Create overwrites any earlier layout file, so each save replaces the
                // whole stored layout.
                fileStream = new FileStream(SettingsManager.ToolbarLayoutFile, FileMode.Create);

                //Save the Toolbars layout to the specified stream
                fileStream.Seek(0L, SeekOrigin.Begin);
                this.MainToolbarsManager.SaveAsBinary(fileStream, true);
            }
            catch (Exception anException)
            {
                ExceptionManager.Publish(anException);
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }
        #endregion Toolbar Management
        #region Helper Methods

        private void SetWindowTitle()
        {
            String name = SettingsManager.ProductName;
            String edition = SettingsManager.Edition;
            String journalName = this.controller.JournalName;
            String userName = this.controller.UserName;
            String access = this.controller.UserAccess.ToString();

            // Produces a title such as "Product Edition: Journal - User (Access: Level)", where
            // the access text comes from the enum's ToString.
            this.Text = name + " " + edition + ": " + journalName + " - " + userName + " (Access: " + access + ")";
        }
        internal void ShowJournalExplorer()
        {
            // Shows every pane that ultraDockManager1 manages.
            ultraDockManager1.ShowAll(true);
        }
        internal void HideJournalExplorer()
        {
            // Hides every pane that ultraDockManager1 manages.
            ultraDockManager1.HideAll();
        }
        internal void UpdateUIElements()
        {
            // Callers with no journal to drop from the MRU list use this overload.
            this.UpdateUIElements("");
        }
        internal void LockProgram()
        {
            // The form is hidden only while a journal is active. With no active journal, the
            // window stays visible.
            if (controller.ActiveJournal != null)
                this.Hide();
        }
        #endregion Helped Methods

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components only during explicit disposal, never from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
