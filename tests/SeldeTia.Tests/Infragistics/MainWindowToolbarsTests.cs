/*
 * Exercises the toolbars manager as the main form's designer code builds it: a main menu bar
 * holding a File popup, a navigation bar with a save button, two state buttons joined in an option
 * set, and a tool list. Each tool is declared once per toolbar or menu and once in manager.Tools,
 * and instances with the same key share properties such as caption, shortcut and enabled. The
 * constructor records each ToolClick and BeforeToolDropdown key. The tests drive the rendered
 * MenuStrip and ToolStrip items in the top dock area and compare those records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace SeldeTia.Tests.MainWindowControls
{
    /// <summary>The toolbars manager set up the way FormMain's designer code does it.</summary>
    public class MainWindowToolbarsTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly UltraToolbarsDockArea top = new UltraToolbarsDockArea();
        private readonly UltraToolbarsManager manager = new UltraToolbarsManager(new Container());
        private readonly List<string> clicks = new List<string>(), dropdowns = new List<string>();

        /// <summary>
        /// All setup between BeginInit and EndInit is applied as one batch. The form is shown last,
        /// once the dock area and manager are complete.
        /// </summary>
        public MainWindowToolbarsTests()
        {
            ((ISupportInitialize)manager).BeginInit();
            top.DockedPosition = DockedPosition.Top;
            top.ToolbarsManager = manager;
            manager.DockWithinContainer = form;
            UltraToolbar menuBar = new UltraToolbar("MainMenubar");
            menuBar.IsMainMenuBar = true;
            // The toolbar gets its own mnuFile instance. The instance added to manager.Tools below
            // carries the caption and child tools.
            menuBar.NonInheritedTools.AddRange(new ToolBase[] { new PopupMenuTool("mnuFile") });
            UltraToolbar navigationBar = new UltraToolbar("NavigationBar");
            navigationBar.DockedRow = 1;
            navigationBar.NonInheritedTools.AddRange(new ToolBase[] {
                new ButtonTool("SaveDay"), new StateButtonTool("NavigateIgnore", "NavigationOptions"), new StateButtonTool("NavigateAsk", "NavigationOptions") });
            manager.Toolbars.AddRange(new UltraToolbar[] { menuBar, navigationBar });
            OptionSet options = new OptionSet("NavigationOptions");
            // With AllowAllUp false, once a member is selected the set keeps one button checked.
            options.AllowAllUp = false;
            manager.OptionSets.Add(options);
            PopupMenuTool file = new PopupMenuTool("mnuFile");
            file.SharedPropsInternal.Caption = "&Journal";
            file.Tools.AddRange(new ToolBase[] { new ButtonTool("SaveDay"), new ListTool("MRUList") });
            ButtonTool save = new ButtonTool("SaveDay");
            save.SharedPropsInternal.Caption = "&Save Active Day";
            // The F2 shortcut is a shared property, so pressing it raises SaveDay whichever
            // instance is on screen.
            save.SharedPropsInternal.Shortcut = Shortcut.F2;
            StateButtonTool ignore = new StateButtonTool("NavigateIgnore", "NavigationOptions");
            ignore.OptionSetKey = "NavigationOptions";
            StateButtonTool ask = new StateButtonTool("NavigateAsk", "NavigationOptions");
            ask.OptionSetKey = "NavigationOptions";
            manager.Tools.AddRange(new ToolBase[] { file, save, new ListTool("MRUList"), ignore, ask });
            manager.ToolClick += (s, e) => clicks.Add(e.Tool.Key);
            manager.BeforeToolDropdown += (s, e) => dropdowns.Add(e.Tool.Key);
            form.Controls.Add(top);
            ((ISupportInitialize)manager).EndInit();
            form.Show();
        }

        public void Dispose() { form.Dispose(); }

        /// <summary>
        /// Both accessors assume the top dock area renders the menu bar as its only MenuStrip and
        /// the navigation bar as its only other ToolStrip. Single throws if either differs.
        /// </summary>
        private ToolStripMenuItem FileMenu { get { return (ToolStripMenuItem)top.Controls.OfType<MenuStrip>().Single().Items[0]; } }
        private ToolStripItemCollection NavigationBar { get { return top.Controls.OfType<ToolStrip>().Single(s => !(s is MenuStrip)).Items; } }

        [Fact]
        public void MenuToolbarAndShortcutRaiseToolClickWithTheKeyButOpeningAMenuDoesNot()
        {
            // Opening the menu raises BeforeToolDropdown with the popup's key, and ToolClick must
            // stay empty.
            FileMenu.ShowDropDown();
            Assert.Equal(new[] { "mnuFile" }, dropdowns);
            Assert.Empty(clicks);

            FileMenu.DropDownItems[0].PerformClick();
            NavigationBar[0].PerformClick();
            // A raw key message for F2 aimed at the form. PreProcessMessage returning true means
            // the shortcut was handled.
            Message key = Message.Create(form.Handle, 0x100, (IntPtr)Keys.F2, IntPtr.Zero);
            Assert.True(form.PreProcessMessage(ref key));
            // The menu item, the toolbar button and the shortcut each raise ToolClick with the
            // same SaveDay key.
            Assert.Equal(new[] { "SaveDay", "SaveDay", "SaveDay" }, clicks);
        }

        [Fact]
        public void SharedEnabledShowsOnEveryInstance()
        {
            // Disabling through the shared properties must reach both rendered instances. The
            // strip item's Tag leads back to its tool.
            manager.Tools["SaveDay"].SharedProps.Enabled = false;

            Assert.False(NavigationBar[0].Enabled);
            Assert.False(FileMenu.DropDownItems[0].Enabled);
            Assert.False(((ToolBase)NavigationBar[0].Tag).SharedProps.Enabled);
        }

        [Fact]
        public void OptionSetKeepsOneToolChecked()
        {
            OptionSet options = manager.OptionSets["NavigationOptions"];
            options.SelectedTool = (StateButtonTool)manager.Tools["NavigateIgnore"];
            ToolStripButton ignore = (ToolStripButton)NavigationBar[1], ask = (ToolStripButton)NavigationBar[2];
            Assert.True(ignore.Checked);
            Assert.Empty(clicks);

            ask.PerformClick();
            // Clicking the checked member again keeps it checked, because AllowAllUp is false, yet
            // ToolClick is still raised both times.
            ask.PerformClick();

            Assert.False(ignore.Checked);
            Assert.True(ask.Checked);
            Assert.Equal("NavigateAsk", options.SelectedTool.Key);
            Assert.Equal(new[] { "NavigateAsk", "NavigateAsk" }, clicks);
        }

        [Fact]
        public void MruListInsertsFindsAndRemovesByKeyAndReportsThePickedEntry()
        {
            ListTool mru = (ListTool)manager.Tools["MRUList"];
            // Inserting at 0 puts the newest entry first, so a moves to index 1 once b is
            // inserted.
            mru.ListToolItems.Insert(0, "/journals/a.iwj", "a");
            mru.ListToolItems.Insert(0, "/journals/b.iwj", "b");
            Assert.Equal(1, mru.ListToolItems.IndexOf("/journals/a.iwj"));
            mru.ListToolItems.RemoveAt(mru.ListToolItems.IndexOf("/journals/b.iwj"));
            Assert.False(mru.ListToolItems.Exists("/journals/b.iwj"));
            // Nothing has been picked yet, so SelectedItemIndex is -1.
            Assert.Equal(-1, mru.SelectedItemIndex);

            FileMenu.ShowDropDown();
            // Clicking an entry raises ToolClick with the list tool's key, not the entry's; the
            // picked entry is read from SelectedItem.
            FileMenu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "a").PerformClick();

            Assert.Equal(new[] { "MRUList" }, clicks);
            Assert.Equal("/journals/a.iwj", mru.SelectedItem.Key);
        }

        [Fact]
        public void ToolAddedAtRunTimeShowsInItsMenuAndToggles()
        {
            StateButtonTool button = new StateButtonTool("Calendar");
            button.SharedProps.Caption = "Calendar";
            // The tool is registered with the manager, then an instance is added to the File menu,
            // which shows it on the next drop-down.
            manager.Tools.Add(button);
            ((PopupMenuTool)manager.Tools["mnuFile"]).Tools.Add(button);

            FileMenu.ShowDropDown();
            FileMenu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Calendar").PerformClick();

            // A click on the state button toggles Checked from false to true.
            Assert.True(button.Checked);
            Assert.Equal(new[] { "Calendar" }, clicks);
        }

        [Fact]
        public void LayoutSavedAsBinaryLoadsBack()
        {
            manager.Toolbars["NavigationBar"].DockedRow = 5;
            MemoryStream stream = new MemoryStream();
            manager.SaveAsBinary(stream, true);
            // Changing the row after saving makes a successful load visible as the row going back
            // to 5.
            manager.Toolbars["NavigationBar"].DockedRow = 1;

            // Rewinds the stream to the start, since saving left it at the end.
            stream.Position = 0;
            manager.LoadFromBinary(stream);

            Assert.Equal(5, manager.Toolbars["NavigationBar"].DockedRow);
            Assert.NotNull(manager.Toolbars["NavigationBar"].Tools["SaveDay"]);
            // A short stream that is not a saved layout must throw InvalidDataException.
            Assert.Throws<InvalidDataException>(() => manager.LoadFromBinary(new MemoryStream(new byte[] { 3, 1, 2, 3 })));
        }
    }
}
