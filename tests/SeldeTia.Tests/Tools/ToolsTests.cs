/*
 * Integration tests of the three explorer-bar tools against a real journal file. For each test,
 * xUnit builds a new instance, whose constructor creates a journal in a fresh temp folder holding
 * two Note items, a Garden item on 2024-03-05 and a Work item on 2024-04-12. The constructor then
 * wires a controller, work area and explorer bar, and controller.Init loads the tools. Each test
 * opens the journal through the logon dialog, drives a tool through its controls and checks what
 * it shows. Dispose closes the journal and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using SeldeTia.AppSettings;
using SeldeTia.BLL;
using SeldeTia.DAL.Jet;
using SeldeTia.SharedTypes;
using SeldeTia.Tests.Dialogs;
using SeldeTia.ToolManager;
using SeldeTia.UIContainers;
using Xunit;

namespace SeldeTia.Tests.Tools
{
    using Dim = MetaItemInfo.ItemDimension;

    /// <summary>
    /// The tools as the program has them: the controller, work area and explorer bar built as
    /// FormMain builds them, the tools loaded from toolPaths by the controller, a journal opened
    /// and logged on to.
    /// </summary>
    public class ToolsTests : IDisposable
    {
        /// <summary>
        /// The controller's command requester; tickets are ignored.
        /// </summary>
        private class Requester : ICommandRequester
        {
            public void SetTicket(int callerID) { }
        }

        /// <summary>
        /// A folder unique to each test instance, so tests never share a journal file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "tools-" + Guid.NewGuid().ToString("N"));
        private readonly string path;
        private readonly Controller.Controller controller = new Controller.Controller();
        private readonly SeldeTia.WorkArea.WorkArea workArea;
        private readonly JournalExplorerBar explorerBar = new JournalExplorerBar();
        private readonly Form mainWindow = new Form();
        private readonly JournalItem garden, work;

        public ToolsTests()
        {
            Directory.CreateDirectory(folder);
            path = Path.Combine(folder, "Diary.iwr");
            // The items are written and the journal closed before any test runs. The controller
            // then opens the file itself and reads them from disk.
            JournalTemplate.CreateJournal(path);
            Journal journal = new Journal(SettingsManager.ConnectionString + ";Data Source=" + path);
            garden = Item(journal, "2024-03-05 10:30", "Garden", "Roses cut back before the frost.");
            work = Item(journal, "2024-04-12 09:00", "Work", "Budget meeting moved.");
            journal.UpdateDatabase();
            journal.Close();

            // This dimension order is the default level order of the Journal Content tree: date,
            // topic, info type, time.
            controller.MetaItemInfo = new MetaItemInfo(new[] { Dim.DateOnly, Dim.Topic, Dim.InfoType, Dim.Time });
            workArea = new SeldeTia.WorkArea.WorkArea(new MultipleDaysContainer(controller, controller.MetaItemInfo, Dim.DateOnly));
            // Init loads the tools from toolPaths into this explorer bar.
            controller.Init(new Requester(), workArea, explorerBar);
        }

        public void Dispose()
        {
            // The journal is closed before the folder is deleted so its file is no longer held
            // open.
            controller.CloseJournal();
            mainWindow.Dispose();
            Directory.Delete(folder, true);
        }

        private static JournalItem Item(Journal journal, string when, string topic, string text)
        {
            // The item stores its text as UTF-8 bytes under the default item type, with info type
            // Note.
            JournalItem jitem = new JournalItem { DateTimeStamp = DateTime.Parse(when), Topic = topic, InfoType = "Note", ItemType = PluginManager.PluginManager.GetDefaultItemGuid(), Content = Encoding.UTF8.GetBytes(text) };
            journal.AddOrUpdateItem(jitem);
            return jitem;
        }

        private void Open()
        {
            // The answer to the logon dialog is arranged before OpenJournal because the dialog
            // opens during that call; it must end with LoggedOn.
            DialogUser.Answer("dlgLogon", logon => DialogUser.Click(logon, "ButtonOK"));
            Assert.Equal(LogonState.LoggedOn, controller.OpenJournal(path));
        }

        /// <summary>The tool of that caption that the controller loaded into this explorer bar.</summary>
        private Control Tool(string caption)
        {
            // GetTools is static and still lists tools loaded by earlier test instances. Only
            // tools whose control sits in this explorer bar count, and the last one loaded is
            // taken.
            return ToolManager.ToolManager.GetTools().Last(t => t.Caption == caption && explorerBar.Contains(t.ToolControl)).ToolControl;
        }

        /// <summary>Shows the tool in the explorer bar on a window, where the user can click it.</summary>
        private Control Shown(string caption)
        {
            // The explorer bar is placed on a shown window so its tool can be clicked like a user
            // would.
            mainWindow.Controls.Add(explorerBar);
            mainWindow.Show();
            explorerBar.ShowTool(caption);
            return Tool(caption);
        }

        private static T Find<T>(Control parent) where T : Control
        {
            // Returns a direct child of type T if there is one, otherwise searches each child's
            // subtree in turn. The result is null when nothing matches.
            return parent.Controls.OfType<T>().Concat(parent.Controls.Cast<Control>().Select(Find<T>)).FirstOrDefault(c => c != null);
        }

        private static string[] Texts(TreeNodesCollection nodes)
        {
            return nodes.Cast<UltraTreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void TheControllerLoadsTheThreeToolsIntoTheExplorerBar()
        {
            // Each tool's Key equals its caption.
            foreach (string caption in new[] { "Journal Content", "Calendar", "Full-Text Search" })
            {
                Assert.True(explorerBar.ExistsTool(caption));
                Assert.Equal(caption, ((ITool)Tool(caption)).Key);
            }
        }

        [Fact]
        public void JournalContentListsTheItemsInTheChosenLevelOrder()
        {
            Control tool = Tool("Journal Content");
            ((ComboBox)tool.Controls.Find("ultraComboEditor1", true)[0]).Text = "Topic"; // the others move down one place
            // The level is chosen before the journal opens, so the tree is first built with Topic
            // on top.
            Open();

            UltraTree tree = Find<UltraTree>(tool);
            // Topics sort as Garden, Work. Under Garden each level has one node: year, month, day,
            // info type, then the item type name. The leaf shows time and topic.
            Assert.Equal(new[] { "Garden", "Work" }, Texts(tree.Nodes));
            UltraTreeNode node = tree.Nodes[0];
            foreach (string level in new[] { "2024", "03 Mar", "05", "Note", "Standard Text Editor" })
            {
                Assert.Equal(new[] { level }, Texts(node.Nodes));
                node = node.Nodes[0];
            }
            Assert.Equal(new[] { "10:30:00 Garden" }, Texts(node.Nodes));
            Assert.Equal("2 items in this journal:", tool.Controls.Find("labelFoundItems", true)[0].Text);
        }

        [Fact]
        public void RearrangingJournalContent_KeepsTheItemCount()
        {
            Control tool = Tool("Journal Content");
            Open();
            // The rearrange button is found by the ToolBase key in its Tag. It is clicked twice,
            // and the item count stays 2 either way.
            var rearrange = (ToolStripSplitButton)Find<ToolStrip>(tool).Items.Cast<ToolStripItem>().Single(i => ((ToolBase)i.Tag).Key == "RearrangeContent");
            rearrange.PerformButtonClick();
            rearrange.PerformButtonClick();

            Assert.Equal("2 items in this journal:", tool.Controls.Find("labelFoundItems", true)[0].Text);
        }

        [Fact]
        public void TheCalendarMarksTheDaysWithItems()
        {
            // The calendar look is taken before opening. After opening, the Garden day is bold,
            // the Work day has a look, and the day after Garden has none.
            UltraCalendarLook look = Find<UltraMonthViewMulti>(Tool("Calendar")).CalendarLook;
            Open();

            Assert.Equal(global::Infragistics.Win.DefaultableBoolean.True, look.GetDayLook(garden.Date, false).Appearance.FontData.Bold);
            Assert.NotNull(look.GetDayLook(work.Date, false));
            Assert.Null(look.GetDayLook(garden.Date.AddDays(1), false));
        }

        [Fact]
        public void FullTextSearchFindsAnItemByAWord_AndOpensItWithTheHitHighlighted()
        {
            Control tool = Shown("Full-Text Search");
            Open();
            tool.Controls.Find("ultraTextEditorSearchTerm", true)[0].Text = "frost";
            ((Button)tool.Controls.Find("ultraButtonSearchGo", true)[0]).PerformClick();

            Assert.Equal("Found 1 hit(s) in 1 item(s):", tool.Controls.Find("labelFoundHits", true)[0].Text);
            // The single hit's item node is the fourth level down, and its Tag holds the item's
            // info.
            UltraTreeNode leaf = Find<UltraTree>(tool).Nodes[0].Nodes[0].Nodes[0].Nodes[0];
            ItemTreeNodeInfo found = (ItemTreeNodeInfo)leaf.Tag;
            Assert.True(garden.GetItemInfoCopy().Matches(found.ItemInfo));

            ((ITool)tool).ItemDoubleClicked(found.ItemInfo, found);
            Assert.True(garden.GetItemInfoCopy().Matches(workArea.ActiveItemInfo));
            // The opened item's text control is read-only because it is showing its search hits.
            Assert.True(Find<TXTextControl.TextControl>((Control)workArea.GetActivePluginItem()).ReadOnly); // showing its search hits
        }

        [Fact]
        public void AWordTypedIntoAnItemOpenedFromJournalContent_IsFoundAfterSaving()
        {
            Control search = Shown("Full-Text Search"), content = Tool("Journal Content");
            Open();
            // Searching the lower-case word "tulips" for text typed as "Tulips" still finds it.
            search.Controls.Find("ultraTextEditorSearchTerm", true)[0].Text = "frost"; // the first search builds the index
            ((Button)search.Controls.Find("ultraButtonSearchGo", true)[0]).PerformClick();
            UltraTreeNode leaf = Find<UltraTree>(content).Nodes[0];
            while (leaf.Nodes.Count > 0) leaf = leaf.Nodes[0];
            ItemTreeNodeInfo opened = (ItemTreeNodeInfo)leaf.Tag;
            ((ITool)content).ItemDoubleClicked(opened.ItemInfo, opened);

            Find<TXTextControl.TextControl>((Control)workArea.GetActivePluginItem()).Text = "Tulips planted.";
            // An empty filter is all wild cards, so every item is saved, and the new text must
            // reach the index.
            controller.SaveItemCollection(new ItemInfoFilter()); // as SaveDayAll and the autosave do
            search.Controls.Find("ultraTextEditorSearchTerm", true)[0].Text = "tulips";
            ((Button)search.Controls.Find("ultraButtonSearchGo", true)[0]).PerformClick();

            Assert.Equal("Found 1 hit(s) in 1 item(s):", search.Controls.Find("labelFoundHits", true)[0].Text);
        }

        [Fact]
        public void AMovedItemIsFoundAtItsNewPlace_AndOpensFromTheHit()
        {
            Control tool = Shown("Full-Text Search");
            Open();
            tool.Controls.Find("ultraTextEditorSearchTerm", true)[0].Text = "frost"; // the first search builds the index
            ((Button)tool.Controls.Find("ultraButtonSearchGo", true)[0]).PerformClick();
            // The item's topic and info type change after the index exists. Searching again must
            // show the item under Trips and Idea and open it from that hit.
            controller.ModifyItem(garden, new ItemInfoFilter { Topic = "Trips", InfoType = "Idea" }); // as Item > Rename does
            ((Button)tool.Controls.Find("ultraButtonSearchGo", true)[0]).PerformClick();

            UltraTreeNode leaf = Find<UltraTree>(tool).Nodes[0];
            while (leaf.Nodes.Count > 0) leaf = leaf.Nodes[0];
            ItemTreeNodeInfo found = (ItemTreeNodeInfo)leaf.Tag;
            Assert.Equal(new[] { "Trips", "Idea" }, new[] { found.ItemInfo.Topic, found.ItemInfo.InfoType });
            controller.CloseItem(workArea.ActiveItemInfo);
            ((ITool)tool).ItemDoubleClicked(found.ItemInfo, found);
            Assert.Equal("Trips", workArea.ActiveItemInfo.Topic);
        }

        [Fact]
        public void AdvancedSearchRunsTheDialogsJobToItsEnd_AndShowsItsResults()
        {
            Control tool = Shown("Full-Text Search");
            Open();
            // The answer is arranged before Advanced is clicked: the dialog gets "budget" typed
            // into it and its Search button pressed.
            DialogUser.Answer("SearchDialog", dialog =>
            {
                DialogUser.Find(dialog, "SearchRequest").Text = "budget";
                DialogUser.Click(dialog, "ButtonSearch");
            });
            Find<ToolStrip>(tool).Items.Cast<ToolStripItem>().Single(i => ((ToolBase)i.Tag).Key == "ButtonAdvanced").PerformClick();

            // The dialog's search term is copied into the tool, which shows the single hit in the
            // Work item.
            Assert.Equal("budget", tool.Controls.Find("ultraTextEditorSearchTerm", true)[0].Text);
            Assert.Equal("Found 1 hit(s) in 1 item(s):", tool.Controls.Find("labelFoundHits", true)[0].Text);
            // The report dialog left open by the search job is found among the open forms and
            // disposed once its summary text is checked.
            using (Form report = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "SearchJobDialog"))
                Assert.Equal("\"budget\": found 1 hit(s) in 1 item(s).", Find<Label>(report).Text);
        }
    }
}
