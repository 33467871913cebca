/*
 * Drives the main window's jobs end to end through the command processor that a tool click uses,
 * with FormMain built as at start-up but its Load handler detached. Private state is reached by
 * reflection: Field reads fields such as the controller, and some tests invoke private save and
 * load methods. Run executes one tool key while an Answers instance replies to each modal dialog
 * in order, then asserts that no dialog went unanswered. Tests that touch shared settings or the
 * toolbar layout file undo that in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using SeldeTia.AppSettings;
using SeldeTia.SharedTypes;
using SeldeTia.UIContainers;
using Xunit;

namespace SeldeTia.Tests.MainWindow
{
    using Settings = SeldeTia.Properties.Settings;

    /// <summary>
    /// The program's jobs driven as a click on a tool drives them, through FormMain's command
    /// processor. FormMain is created as Main creates it; its Load (the licence check) never runs.
    /// </summary>
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// A unique file name per test. Dispose later deletes it together with any companion files
        /// that share the name.
        /// </summary>
        private readonly string journal = Path.Combine(Path.GetTempPath(), "seldetia-main-" + Guid.NewGuid().ToString("N") + ".accdb");
        private readonly FormMain form = NewForm();

        public void Dispose()
        {
            form.Dispose();
            foreach (string file in Directory.GetFiles(Path.GetTempPath(), Path.GetFileNameWithoutExtension(journal) + "*"))
                File.Delete(file);
        }

        private static FormMain NewForm()
        {
            FormMain form = new FormMain();
            // Rebuilds a delegate for the private frmMain_Load on this instance. Delegates with
            // the same target and method compare equal, so -= removes the handler the designer
            // attached.
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "frmMain_Load");
            return form;
        }

        private static T Field<T>(FormMain form, string name)
        {
            // GetField returns null for a renamed field, so the call then throws
            // NullReferenceException.
            return (T)typeof(FormMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private SeldeTia.Controller.Controller Controller { get { return Field<SeldeTia.Controller.Controller>(form, "controller"); } }
        private CommandProcessor Commands { get { return Field<CommandProcessor>(form, "commandProcessor"); } }

        /// <summary>
        /// Confirms the logon dialog with its preset entries by clicking ButtonOK.
        /// </summary>
        private static readonly Action<Form> Logon = Answers.Click("ButtonOK");

        private void Run(string key, params Action<Form>[] answers)
        {
            using (Answers answered = new Answers(answers))
            {
                Commands.ExecuteToolByKey(key);
                // Answers cancels any dialog beyond those given, so an extra prompt fails here
                // instead of blocking the test.
                Assert.Empty(answered.Unexpected);
            }
        }

        private void NewJournalWithItem()
        {
            // NewJournal asks for a file path and then a logon; CreateItem then asks for a topic,
            // here Travel.
            Run("NewJournal", Answers.File(journal), Logon);
            Run("CreateItem", Answers.Click("ButtonOK", "ComboEditorTopic", "Travel"));
        }

        [Fact]
        public void NewJournalAndCreateItem_PutTheItemOnScreen_AndTheTitleNamesJournalUserAndAccess()
        {
            NewJournalWithItem();

            Control plugin = (Control)Controller.OpenPluginItems.Single();
            Assert.True(form.MainPanel.Contains(plugin));
            // The title joins edition, journal name, user and access level; the logon here yields
            // Owner with owner access.
            Assert.Equal("callazo.4.life Standard Edition: " + Controller.JournalName + " - Owner (Access: owner)", form.Text);
            Assert.Contains(Path.GetFileNameWithoutExtension(journal), form.Text);
        }

        [Fact]
        public void AnItemCreatedInATopicBeforeTheShownOne_IsTheOneOnScreen()
        {
            // The form is shown so that Visible reflects which plugin item is on screen.
            form.Show();
            NewJournalWithItem();
            Run("CreateItem", Answers.Click("ButtonOK", "ComboEditorTopic", "Home"));

            // Exactly one open item may be visible, and it must be the newly created Home item.
            IPluginItem shown = Assert.Single(Controller.OpenPluginItems, p => ((Control)p).Visible);
            Assert.Equal("Home", shown.ItemInfo.Topic);
        }

        [Fact]
        public void TheViewMenuHoldsAButtonForEachDockedTool_ThatShowsAndHidesIt()
        {
            JournalExplorerBar bar = Field<JournalExplorerBar>(form, "journalExplorerBar1");
            PopupMenuTool view = (PopupMenuTool)form.MainToolbarsManager.Tools["mnuView"];
            // Collects every View menu tool except the status bar and explorer toggles, and
            // requires at least the three named ones among them.
            string[] keys = view.Tools.Cast<ToolBase>().Select(t => t.Key).Except(new[] { "StatusBar", "JournalExplorer" }).ToArray();
            Assert.Empty(new[] { "Journal Content", "Calendar", "Full-Text Search" }.Except(keys));

            foreach (string key in keys)
            {
                StateButtonTool button = (StateButtonTool)view.Tools[key];
                Assert.True(bar.ExistsTool(key));
                // ExecuteTool acts on the button's Checked state, so that state is set first to
                // choose show or hide.
                button.Checked = true;
                Commands.ExecuteTool(button);
                Assert.True(bar.IsToolExpanded(key));
                button.Checked = false;
                Commands.ExecuteTool(button);
                Assert.False(bar.IsToolExpanded(key));
            }
        }

        [Fact]
        public void TheStatusBarButtonHidesAndShowsTheStatusBar()
        {
            form.Show();
            StateButtonTool button = (StateButtonTool)((PopupMenuTool)form.MainToolbarsManager.Tools["mnuView"]).Tools["StatusBar"];
            int atRest = form.MainStatusBar.Height; // the designer's height (scaled with the form), its two panels hidden until indexing
            form.MainStatusBar.Panels["Marquee"].Visible = true;
            Assert.Equal(atRest, form.MainStatusBar.Height);
            // Making the marquee panel visible must not change the height, which stays between 20
            // and 30 pixels.
            Assert.InRange(atRest, 20, 30);
            button.Checked = false;
            Commands.ExecuteTool(button);
            Assert.False(form.MainStatusBar.Visible);
            button.Checked = true;
            Commands.ExecuteTool(button);
            Assert.True(form.MainStatusBar.Visible);
        }

        [Fact]
        public void SaveDayAllAndCloseJournal_KeepTheItem_AndTheMruListReopensTheJournal()
        {
            NewJournalWithItem();
            Run("SaveDayAll");
            Run("CloseJournal");
            Assert.False(Controller.IsJournalOpen);
            Assert.Empty(Controller.OpenPluginItems);

            ListTool mru = (ListTool)form.MainToolbarsManager.Tools["MRUList"];
            // Selecting the journal's entry and then executing the list tool reopens that journal,
            // answering the logon on the way.
            mru.SelectedItemIndex = mru.ListToolItems.IndexOf(journal);
            using (new Answers(Logon))
                Commands.ExecuteTool(mru);
            // The item saved by SaveDayAll survives closing and reopening the journal.
            Assert.Equal("Travel", Controller.GetJournalContent().Single().Topic);
        }

        [Fact]
        public void TheMruListIsSavedWithTheToolbarLayout_AndTheNextStartListsTheJournal()
        {
            Run("NewJournal", Answers.File(journal), Logon);
            // Invokes the private layout save directly, so the next form can read the MRU list
            // from the layout file.
            typeof(FormMain).GetMethod("SaveToolbarLayout", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            try
            {
                // The second form must already list the journal without Load, so the layout is
                // read during construction.
                using (FormMain next = NewForm())
                    Assert.True(((ListTool)next.MainToolbarsManager.Tools["MRUList"]).ListToolItems.Exists(journal));
            }
            finally
            {
                // The layout file is shared by all tests, so it is deleted even when an assertion
                // fails.
                File.Delete(SettingsManager.ToolbarLayoutFile);
            }
        }

        [Fact]
        public void LockProgramHidesTheWindow_AndOnlyASuccessfulReLogonFromTheTrayIconShowsItAgain()
        {
            form.Show();
            Run("NewJournal", Answers.File(journal), Logon);

            Run("LockProgram");
            Assert.False(form.Visible);
            // Cancelling the re-logon keeps the window hidden; only the confirmed logon below
            // shows it.
            Run("NotifyIconClick", Answers.Click("ButtonCancel"));
            Assert.False(form.Visible);
            Run("NotifyIconClick", Logon);
            Assert.True(form.Visible);
        }

        [Fact]
        public void AJobTheUserMayNotDo_ShowsThePermissionMessage()
        {
            string caption = null;
            // Nothing has been opened, so SaveDayAll is refused. The answer records the message
            // box caption and closes it.
            using (new Answers(dialog => { caption = dialog.Text; dialog.DialogResult = DialogResult.OK; }))
                Commands.ExecuteTool(form.MainToolbarsManager.Tools["SaveDayAll"]);
            Assert.Equal(Resources.PermissionDeniedCaption, caption);
        }

        [Fact]
        public void ClosingSavesTheWindowBoundsAndTheToolbarLayout_WhichTheNextStartLoads()
        {
            form.Show();
            form.Bounds = new Rectangle(40, 30, 800, 500);
            form.MainToolbarsManager.Toolbars["NavigationBar"].DockedColumn = 2;
            // Text in the error log makes closing show the log dialog, answered with
            // ultraButtonOK, after which the file is deleted.
            File.AppendAllText(SettingsManager.LogFile, "an earlier error");
            try
            {
                // the error log is shown, then cleared
                using (Answers answered = new Answers(Answers.Click("ultraButtonOK")))
                {
                    form.Close();
                    Assert.Empty(answered.Unexpected);
                }
                Assert.False(File.Exists(SettingsManager.LogFile));
                // Only the size is checked here; the full bounds are checked on the next form.
                Assert.Equal(new Size(800, 500), Settings.Default.LastWindowSize);

                FormMain next = NewForm();
                Assert.Equal(2, next.MainToolbarsManager.Toolbars["NavigationBar"].DockedColumn);
                // LoadUserSettings is called by hand because Load is detached; it restores the
                // saved bounds.
                typeof(FormMain).GetMethod("LoadUserSettings", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(next, null);
                Assert.Equal(new Rectangle(40, 30, 800, 500), next.Bounds);
                next.Dispose();
            }
            finally
            {
                File.Delete(SettingsManager.ToolbarLayoutFile);
                // Resets user settings so that the saved window size does not carry into other
                // tests.
                Settings.Default.Reset();
            }
        }
    }
}
